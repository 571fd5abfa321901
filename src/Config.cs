/*
 * Keeps one user profile (id, source path and Cygwin bin path) in memory and stores profiles as
 * user elements in an XML file. Each constructor loads the file, then reads the "default" user's
 * values over the field defaults. A load error is only shown in a message box, so an unreadable
 * file leaves those defaults in place. Setters change only the fields; nothing reaches the file
 * until WriteConfig updates or appends the matching user element and saves.
 */
using System;
using System.Xml;

namespace Winx
{
	public class Config
	{
		private const String userNodeName = "user";
		private const String idNodeName = "id";
		private const String ipNodeName = "ipaddress";
		private const String envNodeName = "environment";
		private const String srcNodeName = "source";
		private const String portNodeName = "port";
		private const String classNodeName = "conclass";
		private const String cygNodeName = "cygbin";

		private const String defaultUserID = "default";

		/// <summary>
		/// All lookups and writes act on this loaded tree; the file changes only when it is saved.
		/// </summary>
		private XmlDocument xmlDoc;

		private string src = @"C:\";
		private string id = "text";
		private string cygBin = @"C:\cygwin\bin";

		private string configFileLocation = @"config\profiles\ConfigSettings.xml";



		public Config()
		{
			xmlDoc = new XmlDocument();
			// With a null resolver, the loader does not fetch external resources such as DTDs that
			// the file references.
			xmlDoc.XmlResolver = null;
			try
			{
				xmlDoc.Load(configFileLocation);
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, "File Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			// This runs even after a failed load; the document is then empty, so no user is found
			// and the defaults stay.
			ReadConfig();
		}


		public Config(string fileLocation)
		{
			xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			configFileLocation = fileLocation;
			try
			{
				xmlDoc.Load(configFileLocation);
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, "File Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			ReadConfig();
		}



		public void WriteConfig()
		{
			XmlElement userNode	= xmlDoc.CreateElement(userNodeName);
			XmlElement idNode	= xmlDoc.CreateElement(idNodeName);
			XmlElement srcNode	= xmlDoc.CreateElement(srcNodeName);
			XmlElement cygNode	= xmlDoc.CreateElement(cygNodeName);

			idNode.InnerText	= GetID();
			srcNode.InnerText	= GetSrc();
			cygNode.InnerText	= GetCygBin();

			// The lookup uses the id being written, so after SetID to a new name a new user
			// element is added rather than the old one being renamed.
			XmlNode foundUser = FindUserNode(GetID());

			if(foundUser != null)
			{
				// An indexed loop is used because ReplaceChild swaps nodes in place, so the count
				// and positions stay the same. Names are lowercased first, so "ID" also matches.
				// Children the element lacks are not added.
				for(int i = 0; i < foundUser.ChildNodes.Count; i++)
				{
					XmlNode node = foundUser.ChildNodes[i];
					switch(node.Name.ToLower())
					{
						case idNodeName:
							foundUser.ReplaceChild(idNode, node);
							break;
						case srcNodeName:
							foundUser.ReplaceChild(srcNode, node);
							break;
						case cygNodeName:
							foundUser.ReplaceChild(cygNode, node);
							break;
					}												   
				}
			}
			else
			{
				userNode.AppendChild(idNode);
				userNode.AppendChild(srcNode);
				userNode.AppendChild(cygNode);

				try
				{
					// If the file failed to load there is no root element, and the resulting
					// exception is shown instead.
					xmlDoc.DocumentElement.InsertAfter(userNode, xmlDoc.DocumentElement.LastChild);
				}
				catch(Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.Message, "File Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				}
			}

			try
			{
				xmlDoc.Save(configFileLocation);
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, "File Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}



		public void ReadConfig()
		{
			ReadConfig(defaultUserID);
		}


		public void ReadConfig(string userID)
		{
			XmlNode userNode = FindUserNode(userID);

			// An unknown id leaves every current value unchanged.
			if(userNode != null)
			{
				SetUserValues(userNode);
			}
		}


		public string[] GetUserIDs()
		{
			// This collects every id element anywhere in the document, in document order, not only
			// those under user elements.
			XmlNodeList userIDList = xmlDoc.GetElementsByTagName(idNodeName);
			string[] returnedIDs = new string[userIDList.Count];
			for (int i = 0; i < userIDList.Count; i++)
			{
				returnedIDs[i] = userIDList[i].InnerText;
			}
			return returnedIDs;
		}



		private XmlNode FindUserNode(string user)
		{
			XmlNode userNode = null;

			XmlNodeList list = xmlDoc.GetElementsByTagName(userNodeName);
			// There is no break, so when several users share an id (compared ignoring case, e.g.
			// "Default" and "default") the last one wins. Element names are compared
			// case-sensitively here, unlike in SetUserValues.
			foreach(XmlNode node in list)
			{
				for(int i = 0; i < node.ChildNodes.Count; i++)
				{
					if(node.ChildNodes[i].Name == idNodeName)
					{
						if (String.Compare(node.ChildNodes[i].InnerText, user, true) == 0)
						{
							userNode = node;
						}
					}
				}
			}

			return userNode;
		}



		private void SetUserValues(XmlNode node)
		{
			// A missing child leaves its field as it was; a repeated child overwrites with its
			// last value.
			foreach(XmlNode childNode in node.ChildNodes)
			{
				switch(childNode.Name.ToLower())
				{
					case idNodeName:
						SetID(childNode.InnerText);
						break;
					case srcNodeName:
						SetSrc(childNode.InnerText);
						break;
					case cygNodeName:
						SetCygBin(childNode.InnerText);
						break;

				}
			}
		}



		public void SetID(string id)
		{
			this.id = id;
		}

		public void SetSrc(string src)
		{
			this.src = src;
		}

		public void SetCygBin(string cygBin)
		{
			this.cygBin = cygBin;
		}


		public string GetID()
		{
			return id;
		}

		public string GetSrc()
		{
			return src;
		}

		public string GetCygBin()
		{
			return cygBin;
		}
	}
}
