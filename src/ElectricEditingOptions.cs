/*
 * Holds the plugin's settings: a global on/off switch, whitespace-line display settings,
 * Emacs-style scrolling settings, and a table of per-language option sets. Load rebuilds the
 * language table from the storage sections that LanguageOptionsSet.Load turns into a non-null set,
 * then reads the "Global" values with defaults; Save writes each language set and then the globals
 * before calling UpdateStorage. The constructor and Load both end by adding a CSharp set when the
 * table is empty.
 */
using DevExpress.CodeRush.Core;
using System.Drawing;
using System.Collections;
namespace CR_ElectricEditing
{
	public class ElectricEditingOptions
	{
		private bool globalOff;
		/// <summary>
		/// Keys are LanguageId strings and values are LanguageOptionsSet objects; because
		/// Hashtable.Add throws on a duplicate key, two sections that load with the same LanguageId
		/// make Load throw.
		/// </summary>
		private Hashtable languageOptions;
		private Color whitespaceLineColor;
		private bool showWhitespaceLines;
		private int whitespaceCalculationDelay;
		private bool useEmacsScrolling;
		private int emacsScrollingOffset;
		private int emacsScrollingScrollPercentage;

		public ElectricEditingOptions()
		{
			languageOptions = new Hashtable();
			// A fresh instance holds the same defaults that Load gives for absent keys, since
			// RestoreDefaultOptions uses it as the defaults.
			whitespaceLineColor = Color.FromArgb(204, 216, 242);
			showWhitespaceLines = true;
			whitespaceCalculationDelay = 300;
			useEmacsScrolling = true;
			emacsScrollingOffset = 5;
			emacsScrollingScrollPercentage = 10;
			HandleCSharpSpecialCase();
		}
		/// <summary>
		/// Adds a CSharp set only when the table is completely empty. If storage yields a "VB"
		/// section alone, the table holds just VB and no CSharp entry is added.
		/// </summary>
		private void HandleCSharpSpecialCase()
		{
			if(languageOptions.Count == 0)
			{
				LanguageOptionsSet languageOptionsSet = new LanguageOptionsSet();
				languageOptionsSet.LanguageId = "CSharp";
				languageOptions.Add(languageOptionsSet.LanguageId,languageOptionsSet);
			}
		}
		public void Load(DecoupledStorage storage)
		{
			// A new table is created so that sets from an earlier load are dropped rather than
			// merged with the new ones.
			languageOptions = new Hashtable();
			foreach(string subKeyName in storage.Sections)
			{
				LanguageOptionsSet languageOptionsSet = LanguageOptionsSet.Load(storage,subKeyName);
				if( languageOptionsSet != null)
				{
					languageOptions.Add(languageOptionsSet.LanguageId,languageOptionsSet);
				}
			}

			// Absent keys fall back to the same defaults that the constructor sets.
			GlobalOff = storage.ReadBoolean("Global","GlobalOff",false);
			WhitespaceLineColor = storage.ReadColor("Global","WhitespaceLineColor",Color.FromArgb(204, 216, 242));
			ShowWhitespaceLines = storage.ReadBoolean("Global","ShowWhitespaceLines",true);
			WhitespaceCalculationDelay = storage.ReadInt32("Global","WhitespaceCalculationDelay",300);
			UseEmacsScrolling = storage.ReadBoolean("Global","UseEmacsScrolling",true);
			EmacsScrollingOffset = storage.ReadInt32("Global","EmacsScrollingOffset",5);
			EmacsScrollingScrollPercentage = storage.ReadInt32("Global","EmacsScrollingScrollPercentage",10);
			// Runs after the sections are read, so the CSharp entry is added only when no section
			// produced a set.
			HandleCSharpSpecialCase();
		}
		public void Save(DecoupledStorage storage)
		{
			// Each entry's value is cast to LanguageOptionsSet, so anything else placed in the
			// table through the LanguageOptions setter makes Save throw.
			foreach(DictionaryEntry dictionaryEntry in languageOptions)
			{
				((LanguageOptionsSet)dictionaryEntry.Value).Save(storage);
			}

			storage.WriteBoolean("Global","GlobalOff",GlobalOff);
			storage.WriteBoolean("Global","ShowWhitespaceLines",ShowWhitespaceLines);
			storage.WriteColor("Global","WhitespaceLineColor",WhitespaceLineColor);
			storage.WriteInt32("Global","WhitespaceCalculationDelay",WhitespaceCalculationDelay);
			storage.WriteBoolean("Global","UseEmacsScrolling",UseEmacsScrolling);
			storage.WriteInt32("Global","EmacsScrollingOffset",EmacsScrollingOffset);
			storage.WriteInt32("Global","EmacsScrollingScrollPercentage",EmacsScrollingScrollPercentage);
			// Called once, after every language set and global value has been written.
			storage.UpdateStorage();
		}
		public bool GlobalOff
		{
			get {return globalOff;}
			set {globalOff = value;}
		}
		/// <summary>
		/// The setter replaces the whole table without the CSharp check that the constructor and
		/// Load perform.
		/// </summary>
		public Hashtable LanguageOptions
		{
			get {return languageOptions;}
			set {languageOptions = value;}
		}
		public Color WhitespaceLineColor 
		{			
			get {return whitespaceLineColor;}
			set {whitespaceLineColor = value;}
		}
		public bool ShowWhitespaceLines 
		{
			get {return showWhitespaceLines;}
			set {showWhitespaceLines = value;}
		}
		public int WhitespaceCalculationDelay 
		{
			get {return whitespaceCalculationDelay;}
			set {whitespaceCalculationDelay = value;}
		}
		public bool UseEmacsScrolling 
		{
			get {return useEmacsScrolling;}
			set { useEmacsScrolling = value;}	
		}
		public int EmacsScrollingOffset 
		{
			get {return emacsScrollingOffset;}
			set {emacsScrollingOffset = value;}
		}
		public int EmacsScrollingScrollPercentage
		{
			get {return emacsScrollingScrollPercentage;}
			set {emacsScrollingScrollPercentage = value;}
		}
	}
}
