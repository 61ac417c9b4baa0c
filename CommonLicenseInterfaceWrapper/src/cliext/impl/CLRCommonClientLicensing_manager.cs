using System.Collections.Generic;
using Microsoft.VisualC.StlClr;

namespace cliext.impl
{
    // base for mutable sequence of objects of type PELRAVEL.ProductInfo
    internal class ProductInfoList : LinkedNodeList, ICollection<PELRAVEL.ProductInfo>
    {
        /// <summary>
        /// The cast picks the base constructor that takes a sequence, so the copy is built from
        /// _Right's elements in their order.
        /// </summary>
        public ProductInfoList(ProductInfoList _Right)
            : base((IEnumerable<PELRAVEL.ProductInfo>)_Right)
        {   // construct by copying _Right
        }

        public ProductInfoList()
        {   // construct empty wrapper
        }

        int ICollection<PELRAVEL.ProductInfo>.Count
        {   // gets length of sequence
            get
            {
                return _Mysize;
            }
        }

        bool ICollection<PELRAVEL.ProductInfo>.IsReadOnly
        {   // test if fixed length
            get
            {
                return false;
            }
        }

        void ICollection<PELRAVEL.ProductInfo>.CopyTo(PELRAVEL.ProductInfo[] _Dest, int _First)
        {   // copy entire sequence
            // Walks backward from the head node, so the last element is written first; with 3
            // elements and _First 2, writes go to slots 4, 3, then 2. _Dest needs room for _First
            // plus Count entries.
            ListNode _Pnode = _Myhead;
            for (int _Idx = _Mysize; 0 < _Idx; --_Idx)
            {   // copy next element
                _Pnode = _Pnode.prev_node();
                _Dest[_Idx + _First - 1] = _Pnode._Myval;
            }
        }

        IEnumerator<PELRAVEL.ProductInfo> IEnumerable<PELRAVEL.ProductInfo>.GetEnumerator()
        {   // get enumerator
            // Enumeration starts after the head node, which holds no element, so an empty list
            // yields nothing.
            return new ListEnumerator<PELRAVEL.ProductInfo>(_Myhead._Next);
        }

        void ICollection<PELRAVEL.ProductInfo>.Add(PELRAVEL.ProductInfo _Val)
        {   // insert value at end
            insert_node(_Myhead, 1, _Val);
        }

        void ICollection<PELRAVEL.ProductInfo>.Clear()
        {   // erase all
            clear();
        }

        bool ICollection<PELRAVEL.ProductInfo>.Contains(PELRAVEL.ProductInfo _Val)
        {   // test if value found in sequence
            // The loop stops on returning to the head node, so an empty list returns false without
            // calling Equals.
            for (ListNode _Pnode = _Myhead._Next;
                _Pnode != _Myhead; _Pnode = _Pnode.next_node())
                if (_Val.Equals(_Pnode._Myval))
                    return true;
            return false;
        }

        bool ICollection<PELRAVEL.ProductInfo>.Remove(PELRAVEL.ProductInfo _Val)
        {   // find and remove first occurrence of _Val
            // Only the first matching node is erased; later duplicates stay in the list.
            for (ListNode _Pnode = _Myhead._Next;
                _Pnode != _Myhead; _Pnode = _Pnode.next_node())
                if (_Val.Equals(_Pnode._Myval))
                {   // matched at _Pnode, erase it
                    erase_node(_Pnode);
                    return true;
                }
            return false;
        }
    }

    // generic wrapper for container of type PELRAVEL.ProductInfo
    internal class ProductInfoListCore : ProductInfoList
    {   // mutable sequence of objects of type PELRAVEL.ProductInfo
        public ProductInfoListCore(ProductInfoListCore _Right)
            : base(_Right)
        {   // construct by copying _Right
        }

        public ProductInfoListCore()
        {   // construct empty wrapper
        }
    }
}

namespace cliext
{
    // generic list wrapper for type PELRAVEL.ProductInfo
    internal class CloneableProductInfoList : cliext.impl.ProductInfoListCore
    {   // mutable sequence of objects of type PELRAVEL.ProductInfo
        public CloneableProductInfoList(CloneableProductInfoList _Right)
            : base(_Right)
        {   // construct by copying _Right
        }

        public CloneableProductInfoList()
        {   // construct empty wrapper
        }

        public override object Clone()
        {   // make a copy
            // Builds the copy through the copy constructor, so element order matches this list.
            return new CloneableProductInfoList(this);
        }
    }

    // CLR inline variable definitions
    internal struct CloneSupport
    {
        public static bool value = true;
    }
}
