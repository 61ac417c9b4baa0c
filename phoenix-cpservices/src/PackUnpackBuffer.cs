using System;
using System.Xml;
using System.Collections;
using custom_exception;

namespace phoenix_cpservices
{
	/// <summary>
	/// PackUnpackMap Class is used to store the information related to
	/// Bit fields to be packed/unpacked.
	/// </summary>
	internal class PackUnpackMap
	{
		//String that contains tag of the bitfield
		public string FieldID;
		//For Internal Use Only
		//Indicates the bitfield item
		public int indexGUI;
		//Stores no. of bits in a bitfield
		public int fieldCount;

		//Stores the handle to the Xmlnode of the leaf node
		//having information related to the bitfield
		public XmlNode tempNode;

		public PackUnpackMap()
		{
			FieldID = string.Empty;
			indexGUI = -1;
			fieldCount = 1;
			tempNode = null;
		}
	}

	/// <summary>
	/// PackUnpackBuffer class is used to store the bit fields when generating
	/// the CPS binary or recreate the XML DOM tree when loading CPS binary.
	/// </summary>
	internal class PackUnpackBuffer
	{
		private const string FTN_PACKUNPACKBUFFER_GETBUFFER = "PackUnpackBuffer_GetBuffer";
		//The arraylist that contains bit fields information related to the XML DOM tree.
		public ArrayList Map;
		//Indicates the no. of map items used while packing/unpacking the bit fields.
		private int UsedMapCount;

		public PackUnpackBuffer()
		{
			Map = new ArrayList();
			UsedMapCount = 0;
		}

		public int UsedCount
		{
			//Returns the no. of map items used while packing/unpacking the bitfields.
			get { return UsedMapCount; }
		}

		/// <summary>
		/// Function to store the bit field information when parsing the DOM tree.
		/// </summary>
		/// <param name="index">Index of the map item</param>
		/// <param name="buffer">structure of PackUnPackMap wich could contain the information of the bitfields </param>
		public void SetBuffer(int index, ref PackUnpackMap buffer)
		{
			while (index > Map.Count)
			{
				PackUnpackMap dummyMap = new PackUnpackMap();
				Map.Add(dummyMap);
			}
			if (index == Map.Count)
			{
				Map.Add(buffer);
			}
			else
			{
				Map[index] = buffer;
			}

			// UsedMapCount only ever grows here. Rewriting a lower index keeps the larger count.
			if (UsedMapCount <= index)
			{
				UsedMapCount = index + 1;
			}
		}

		/// <summary>
		/// Function to fetch the bit field information when packing the DOM tree.
		/// </summary>
		/// <param name="index">Index of the map item in the buffer index</param>
		public PackUnpackMap GetBuffer(int index)
		{
			// Both bounds are checked because Init resets UsedMapCount but keeps the old Map
			// entries. Those entries are unreachable until they are set again. A negative index
			// gets past this check, and the ArrayList indexer throws instead.
			if ((index >= UsedMapCount) || (index >= Map.Count))
			{
				//Prepare a exception message
				CCustomException cCPSAppEx = CCustomExceptionHandler.CreateException((Int32)CUST_EX.CUST_EX_APP_CUSTOM,
					this.GetType().ToString(),
					FTN_PACKUNPACKBUFFER_GETBUFFER,
					System.Environment.StackTrace.ToString((IFormatProvider)System.Globalization.NumberFormatInfo.InvariantInfo));
				throw cCPSAppEx;
			}

			return (PackUnpackMap)(Map[index]);
		}


		/// <summary>
		/// Function to reinitialize the PackUnPackBuffer
		/// </summary>

		public void Init()
		{
			// Map is not cleared. Earlier entries stay in place until SetBuffer overwrites them.
			UsedMapCount = 0;
		}
	}
}
