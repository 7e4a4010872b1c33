// Stand-in for the host IDE's add-in API: named sections of key/value pairs kept in one
// plain-text file, "[Section]" lines each followed by its "Key=Value" lines. The file is read when
// the storage is created (a missing file is an empty storage) and written whole by UpdateStorage.
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
namespace DevExpress.CodeRush.Core
{
	public class DecoupledStorage
	{
		private readonly string fileName;
		private readonly Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>();

		public DecoupledStorage(string fileName)
		{
			this.fileName = fileName;
			if (!File.Exists(fileName))
				return;
			Dictionary<string, string> section = null;
			foreach (string line in File.ReadAllLines(fileName))
			{
				int equals = line.IndexOf('=');
				if (line.StartsWith("[") && line.EndsWith("]"))
					section = GetSection(line.Substring(1, line.Length - 2));
				else if (section != null && equals > 0)
					section[line.Substring(0, equals)] = line.Substring(equals + 1);
			}
		}

		public string[] Sections
		{
			get { return new List<string>(sections.Keys).ToArray(); }
		}

		private Dictionary<string, string> GetSection(string name)
		{
			Dictionary<string, string> section;
			if (!sections.TryGetValue(name, out section))
			{
				section = new Dictionary<string, string>();
				sections.Add(name, section);
			}
			return section;
		}
		private string Read(string section, string key)
		{
			Dictionary<string, string> values;
			string value;
			if (sections.TryGetValue(section, out values) && values.TryGetValue(key, out value))
				return value;
			return null;
		}

		public bool ReadBoolean(string section, string key, bool defaultValue)
		{
			string value = Read(section, key);
			return value == null ? defaultValue : bool.Parse(value);
		}
		public int ReadInt32(string section, string key, int defaultValue)
		{
			string value = Read(section, key);
			return value == null ? defaultValue : int.Parse(value, CultureInfo.InvariantCulture);
		}
		public Color ReadColor(string section, string key, Color defaultValue)
		{
			string value = Read(section, key);
			return value == null ? defaultValue : Color.FromArgb(int.Parse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
		}

		public void WriteBoolean(string section, string key, bool value)
		{
			GetSection(section)[key] = value.ToString();
		}
		public void WriteInt32(string section, string key, int value)
		{
			GetSection(section)[key] = value.ToString(CultureInfo.InvariantCulture);
		}
		public void WriteColor(string section, string key, Color value)
		{
			GetSection(section)[key] = value.ToArgb().ToString("X8", CultureInfo.InvariantCulture);
		}

		public void UpdateStorage()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(fileName));
			using (StreamWriter writer = new StreamWriter(fileName))
			{
				foreach (KeyValuePair<string, Dictionary<string, string>> section in sections)
				{
					writer.WriteLine("[" + section.Key + "]");
					foreach (KeyValuePair<string, string> value in section.Value)
						writer.WriteLine(value.Key + "=" + value.Value);
				}
			}
		}
	}
}
