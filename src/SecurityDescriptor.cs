/*
 * Holds an employee's permissions as key/value pairs, where a permission counts as granted only
 * when its value is "Y". A descriptor can be read from XML, written back with ToXML, or decoded by
 * FromKeyServerData. That input is a string of per-position 'Y' flags, optionally followed by '|'
 * and the employee name. Contains checks a permission key against the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace uk.co.RenbeFen
{
	public class SecurityDescriptor
	{
		private List<KeyValuePair> _AllowedItems = new List<KeyValuePair>();
		public string EmployeeName = string.Empty;
		public string EmployeeID = string.Empty;
		public string EmployeePassword = string.Empty;

		/// <summary>
		/// A default descriptor grants only productive clock-on.
		/// </summary>
		public SecurityDescriptor()
		{
			_AllowedItems.Add(new KeyValuePair(Constants.Permissions.ProductiveClockOn, "Y"));

		}

		/// <summary>
		/// Starts from the empty field initialiser, not the default grant, so with no AllowedItems
		/// element no permission is granted.
		/// </summary>
		public SecurityDescriptor(string data)
		{
			string Identifier, Value;

			while (data.Length > 2)
			{
				data = XML.Parse(data, out Identifier, out Value);
				if ((Identifier != null) && (Identifier == "AllowedItems"))
				{
					// A later AllowedItems element replaces the earlier list instead of merging
					// with it.
					_AllowedItems = AllowedItemsFromXML(Value);
				}
			}
		}

		public string ToXML(string Offset)
		{
			string output = string.Empty;

			if ((_AllowedItems != null) && (_AllowedItems.Count > 0))
			{
				output = output + Offset + "<AllowedItems>\n";
				foreach (KeyValuePair item in _AllowedItems)
				{
					output = output + item.ToXML(Offset + "\t", "Item");
				}
				output = output + Offset + "</AllowedItems>\n";
			}
			return output;
		}

		private List<KeyValuePair> AllowedItemsFromXML(string data)
		{
			string Identifier, Value;
			List<KeyValuePair> list = new List<KeyValuePair>();

			while (data.Length > 2)
			{
				data = XML.Parse(data, out Identifier, out Value);
				if ((Identifier != null) && (Identifier == "Item"))
				{
					list.Add(new KeyValuePair(Value));
				}
			}
			return list;
		}

		/// <summary>
		/// Returns true if any item has this key with value "Y". Duplicate keys are fine, and a
		/// matching "N" item does not cancel a "Y" one.
		/// </summary>
		public bool Contains(string Item)
		{
			bool output = false;

			foreach (KeyValuePair item in _AllowedItems)
			{
				if ((item.Key == Item) && (item.Value == "Y"))
				{
					output = true;
				}
			}
			return output;
		}

		public static SecurityDescriptor FromKeyServerData(string input)
		{
			// Built from the default constructor, so clock-on is already granted even when
			// position 1 is not 'Y'. Position 1 being 'Y' only adds a duplicate entry.
			SecurityDescriptor securityDescriptor = new SecurityDescriptor();
			string theData = input;
			// The flags are the text before the first '|'. For example, "YNY|X" gives the flags
			// "YNY", granting workshop control and vehicle collection.
			if (input.Contains("|"))
			{
				theData = input.Substring(0, input.IndexOf("|"));
			}


			if (CheckFlag(0, theData))
			{
				securityDescriptor.AllowedItems.Add(new KeyValuePair(Constants.Permissions.WorkshopControl, "Y"));
			}
			if (CheckFlag(1, theData))
			{
				securityDescriptor.AllowedItems.Add(new KeyValuePair(Constants.Permissions.ProductiveClockOn, "Y"));
			}
			if (CheckFlag(2, theData))
			{
				securityDescriptor.AllowedItems.Add(new KeyValuePair(Constants.Permissions.VehicleCollection, "Y"));
			}
			if (CheckFlag(3, theData))
			{
				securityDescriptor.AllowedItems.Add(new KeyValuePair(Constants.Permissions.Reminders, "Y"));
			}
			if (CheckFlag(4, theData))
			{
				securityDescriptor.AllowedItems.Add(new KeyValuePair(Constants.Permissions.MustChangePassword, "Y"));
			}
			if (CheckFlag(5, theData))
			{
				securityDescriptor.AllowedItems.Add(new KeyValuePair(Constants.Permissions.VehicleCheckIn, "Y"));
			}
			if (CheckFlag(6, theData))
			{
				securityDescriptor.AllowedItems.Add(new KeyValuePair(Constants.Permissions.Estimates, "Y"));
			}
			if (CheckFlag(7, theData))
			{
				securityDescriptor.AllowedItems.Add(new KeyValuePair(Constants.Permissions.CanClockLateOn, "Y"));
			}
			// Positions 8 and 9 are also granted whenever the flag string is shorter than nine
			// characters. For example, "YY" gets both customer-detail permissions. A string of
			// exactly nine characters gets view only if its last character is 'Y', and never gets
			// edit.
			if (CheckFlag(8, theData) || theData.Length < 9)
			{
				securityDescriptor.AllowedItems.Add(new KeyValuePair(Constants.Permissions.CanViewCustomerDetails, "Y"));
			}
			if (CheckFlag(9, theData) || theData.Length < 9)
			{
				securityDescriptor.AllowedItems.Add(new KeyValuePair(Constants.Permissions.CanEditCustomerDetails, "Y"));
			}
			if (input.Contains("|"))
			{
				// The name is everything after the first '|', including any further '|'
				// characters.
				securityDescriptor.EmployeeName = input.Substring(input.IndexOf("|") + 1);
			}
			else
			{
				securityDescriptor.EmployeeName = "";
			}
			// The ID comes from ConfigMetaData, not from the input string.
			securityDescriptor.EmployeeID = ConfigMetaData.EmployeeID;
			return securityDescriptor;
		}

		/// <summary>
		/// True only when position item exists and holds 'Y'. Positions beyond the end read as
		/// false.
		/// </summary>
		private static bool CheckFlag(int item, string input)
		{
			bool output = false;
			if ((input.Length > item) && ((input.Substring(item, 1) == "Y")))
			{
				output = true;
			}
			return output;
		}

		public List<KeyValuePair> AllowedItems
		{
			get { return _AllowedItems; }
			set { _AllowedItems = value; }
		}
	}
}
