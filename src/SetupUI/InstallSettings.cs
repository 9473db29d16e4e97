/*
 * Holds the installer's proxy settings as an XML-serialised object stored at
 * CommonApplicationData\RENLEREN\Installation Service\settings.xml. Load returns defaults when the
 * file is missing, and Save creates the folder before writing.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using RENLEREN.Common;

namespace RENLEREN.SetupUI
{
	[XmlRoot("Settings")]
	public class InstallSettings
	{
		/// <summary>
		/// As a private static field, this is not written to the XML.
		/// </summary>
		private static string _fileName = "settings.xml";

		public bool UseDefaultWebProxy { get; set; } = true;

		public string ProxyAddress { get; set; }

		public bool BypassProxyOnLocal { get; set; } = false;

		public Uri GetProxyUri()
		{
			Uri address = null;

			// Returns null for a blank address or one that does not parse as an absolute URI, such
			// as "localhost" without a scheme.
			if (!string.IsNullOrWhiteSpace(ProxyAddress) && !Uri.TryCreate(ProxyAddress, UriKind.Absolute, out address))
			{
				address = null;
			}

			return address;
		}

		public static bool FileExists()
		{
			return File.Exists(Path.Combine(
				Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
					"RENLEREN",
					"Installation Service"),
				_fileName));
		}

		public static void CreateFile()
		{
			// Writes a file containing only the default values.
			new InstallSettings().Save();
		}

		public void Save()
		{
			var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
				"RENLEREN",
				"Installation Service");
			var filePath = Path.Combine(folder, _fileName);

			Directory.CreateDirectory(folder);
			SerializationHelper.SerializeAndSave(this, filePath);
		}

		public static InstallSettings Load()
		{
			var filePath = Path.Combine(Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
				"RENLEREN",
				"Installation Service"),
				_fileName);

			if (File.Exists(filePath))
			{
				return SerializationHelper.DeserializeFrom<InstallSettings>(filePath);
			}

			return new InstallSettings();
		}
	}
}
