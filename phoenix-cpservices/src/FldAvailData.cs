namespace phoenix_cpservices
{
	partial class CFldRange
	{
		// Structure to hold a field's availablity and type attribute.
		internal class FldAvailData
		{
			// Constructor to set this data.
			public FldAvailData(bool setAvail, string setTypeAttrib)
			{
				// Fields are assigned only here, so an instance cannot change after construction.
				availability = setAvail;
				typeAttribute = setTypeAttrib;
			}

			// propeties of this structure.
			public bool fldAvailability
			{
				get
				{
					return this.availability;
				}
			}

			public string fldTypeAttr
			{
				get
				{
					return this.typeAttribute;
				}
			}

			private bool availability;
			private string typeAttribute;
		}
	}
}
