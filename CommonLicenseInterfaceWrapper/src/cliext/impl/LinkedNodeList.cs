/*
 * Holds ProductInfo values in a circular doubly linked list built around a sentinel head node
 * marked _Isnil. The head's _Next is the first element and its _Prev is the last, and an empty
 * list's head points to itself both ways. Inserting before the head appends to the list. Values
 * walks forward from head._Next until it meets the head again, and Clone rebuilds a list from that
 * walk.
 */
using System.Collections;
using System.Collections.Generic;

namespace cliext.impl
{
    // STL/CLR list template code for PELRAVEL.ProductInfo: a circular doubly linked list around a head node.
    internal class ListNode
    {
        internal ListNode _Next;
        internal ListNode _Prev;
        internal PELRAVEL.ProductInfo _Myval;
        internal bool _Isnil;

        public ListNode next_node()
        {
            return _Next;
        }

        public ListNode prev_node()
        {
            return _Prev;
        }
    }

    internal class ListEnumerator<T> : IEnumerator<T> where T : PELRAVEL.ProductInfo
    {
        private readonly ListNode _Mybegin;
        private ListNode _Mynode;

        public ListEnumerator(ListNode _First)
        {
            _Mybegin = _First;
        }

        public T Current
        {
            get { return (T)_Mynode._Myval; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        /// <summary>
        /// The first call moves to the node given at construction, and later calls follow _Next;
        /// iteration ends at the node marked _Isnil. When built with head._Next, an empty list
        /// returns false at once, because that node is the head.
        /// </summary>
        public bool MoveNext()
        {
            _Mynode = _Mynode == null ? _Mybegin : _Mynode._Next;
            return !_Mynode._Isnil;
        }

        public void Reset()
        {
            _Mynode = null;
        }

        public void Dispose()
        {
        }
    }

    internal class LinkedNodeList : IEnumerable
    {
        internal int _Mysize;
        internal ListNode _Myhead;

        public LinkedNodeList()
        {
            // The head carries no value and is the only node with _Isnil set, which is what stops
            // both kinds of enumeration.
            _Myhead = new ListNode { _Isnil = true };
            _Myhead._Next = _Myhead;
            _Myhead._Prev = _Myhead;
        }

        public LinkedNodeList(IEnumerable<PELRAVEL.ProductInfo> _Right)
            : this()
        {
            foreach (PELRAVEL.ProductInfo _Val in _Right)
                insert_node(_Myhead, 1, _Val);
        }

        // inserts _Count copies of _Val before _Where
        internal void insert_node(ListNode _Where, int _Count, PELRAVEL.ProductInfo _Val)
        {
            // Each copy gets its own node, linked between _Where._Prev and _Where. With _Where as
            // the head and _Count 2 on an empty list, the list gains two nodes and _Mysize becomes
            // 2. A _Count of 0 or less adds nothing.
            for (; 0 < _Count; --_Count)
            {
                ListNode _Node = new ListNode { _Myval = _Val, _Next = _Where, _Prev = _Where._Prev };
                _Where._Prev._Next = _Node;
                _Where._Prev = _Node;
                ++_Mysize;
            }
        }

        /// <summary>
        /// Unlinks one node by joining its neighbours and lowers _Mysize. The head must not be
        /// passed here, since removing it would break the circle.
        /// </summary>
        internal void erase_node(ListNode _Where)
        {
            _Where._Prev._Next = _Where._Next;
            _Where._Next._Prev = _Where._Prev;
            --_Mysize;
        }

        /// <summary>
        /// Drops all nodes at once by pointing the head back at itself and setting the size to 0.
        /// </summary>
        public void clear()
        {
            _Myhead._Next = _Myhead;
            _Myhead._Prev = _Myhead;
            _Mysize = 0;
        }

        /// <summary>
        /// The copy gets new nodes in the same order but holds the same ProductInfo references as
        /// this list.
        /// </summary>
        public virtual object Clone()
        {
            return new LinkedNodeList(Values());
        }

        private IEnumerable<PELRAVEL.ProductInfo> Values()
        {
            for (ListNode _Pnode = _Myhead._Next; _Pnode != _Myhead; _Pnode = _Pnode.next_node())
                yield return _Pnode._Myval;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Values().GetEnumerator();
        }
    }
}
