/*
 * Holds one language's electric-editing switches and moves them to and from a storage section
 * whose name is the language id. Load turns a section into a set only when that section carries
 * the marker key set to true, returning null otherwise, so a caller can offer it every section and
 * keep the non-null results. Save writes the marker and all the switches back under the same key
 * names. Each switch is read with a default of false, so a key missing from the section gives
 * false. The properties are plain get and set, with no checks and no link between switches.
 */
using DevExpress.CodeRush.Core;
namespace CR_ElectricEditing
{
	/// <summary>
	/// The options of one language, kept in the storage section named by its LanguageId. A
	/// "LanguageOptionsSet" key marks such a section, so Load can skip the others ("Global").
	/// </summary>
	public class LanguageOptionsSet
	{
		/// <summary>
		/// Its value carries no data: Save always writes true, and Load treats an absent key or
		/// false as not a language section.
		/// </summary>
		private const string MarkerKey = "LanguageOptionsSet";
		/// <summary>
		/// Doubles as the storage section name; Load fills it from the section it read, and Save
		/// writes to whatever section it names at call time.
		/// </summary>
		private string languageId;
		/// <summary>
		/// All switches start false, the same value Load gives a missing key, so a new set and one
		/// loaded from a marker-only section are equal.
		/// </summary>
		private bool useBackspace;
		private bool backspaceAcrossLineWrap;
		private bool backspaceRemoveRecentElectricInsertionsInOneBlock;
		private bool useDelete;
		private bool deleteAcrossLineWrap;
		private bool useSemicolon;
		private bool lineFeedBeforeOpeningBrace;
		private bool lineFeedBeforeOpeningBraceInsideParens;
		private bool lineFeedBeforeOpeningBraceOnlyIfNonEmpty;
		private bool lineFeedAfterOpeningBrace;
		private bool lineFeedAfterOpeningBraceInsideParens;
		private bool lineFeedBeforeClosingBrace;
		private bool lineFeedBeforeClosingBraceInsideParens;
		private bool lineFeedBeforeClosingBraceOnlyIfNonEmpty;
		private bool lineFeedAfterClosingBrace;
		private bool lineFeedAfterClosingBraceInsideParens;

		/// <summary>
		/// Example: a section "Basic" with LanguageOptionsSet=True and UseDelete=True gives a set
		/// whose LanguageId is "Basic", with UseDelete true and every other switch false; the same
		/// section without the marker gives null.
		/// </summary>
		public static LanguageOptionsSet Load(DecoupledStorage storage, string section)
		{
			if(!storage.ReadBoolean(section,MarkerKey,false))
				return null;
			LanguageOptionsSet languageOptionsSet = new LanguageOptionsSet();
			languageOptionsSet.LanguageId = section;
			// Each key string matches its property name and the key Save writes; renaming one side
			// alone makes that value fall back to false on the next load.
			languageOptionsSet.UseBackspace = storage.ReadBoolean(section,"UseBackspace",false);
			languageOptionsSet.BackspaceAcrossLineWrap = storage.ReadBoolean(section,"BackspaceAcrossLineWrap",false);
			languageOptionsSet.BackspaceRemoveRecentElectricInsertionsInOneBlock = storage.ReadBoolean(section,"BackspaceRemoveRecentElectricInsertionsInOneBlock",false);
			languageOptionsSet.UseDelete = storage.ReadBoolean(section,"UseDelete",false);
			languageOptionsSet.DeleteAcrossLineWrap = storage.ReadBoolean(section,"DeleteAcrossLineWrap",false);
			languageOptionsSet.UseSemicolon = storage.ReadBoolean(section,"UseSemicolon",false);
			languageOptionsSet.LineFeedBeforeOpeningBrace = storage.ReadBoolean(section,"LineFeedBeforeOpeningBrace",false);
			languageOptionsSet.LineFeedBeforeOpeningBraceInsideParens = storage.ReadBoolean(section,"LineFeedBeforeOpeningBraceInsideParens",false);
			languageOptionsSet.LineFeedBeforeOpeningBraceOnlyIfNonEmpty = storage.ReadBoolean(section,"LineFeedBeforeOpeningBraceOnlyIfNonEmpty",false);
			languageOptionsSet.LineFeedAfterOpeningBrace = storage.ReadBoolean(section,"LineFeedAfterOpeningBrace",false);
			languageOptionsSet.LineFeedAfterOpeningBraceInsideParens = storage.ReadBoolean(section,"LineFeedAfterOpeningBraceInsideParens",false);
			languageOptionsSet.LineFeedBeforeClosingBrace = storage.ReadBoolean(section,"LineFeedBeforeClosingBrace",false);
			languageOptionsSet.LineFeedBeforeClosingBraceInsideParens = storage.ReadBoolean(section,"LineFeedBeforeClosingBraceInsideParens",false);
			languageOptionsSet.LineFeedBeforeClosingBraceOnlyIfNonEmpty = storage.ReadBoolean(section,"LineFeedBeforeClosingBraceOnlyIfNonEmpty",false);
			languageOptionsSet.LineFeedAfterClosingBrace = storage.ReadBoolean(section,"LineFeedAfterClosingBrace",false);
			languageOptionsSet.LineFeedAfterClosingBraceInsideParens = storage.ReadBoolean(section,"LineFeedAfterClosingBraceInsideParens",false);
			return languageOptionsSet;
		}
		public void Save(DecoupledStorage storage)
		{
			// ElectricEditingOptions.Save updates the storage once, after every set is written.
			storage.WriteBoolean(LanguageId,MarkerKey,true);
			// The set must have its LanguageId before Save, since it names the section that every
			// key below goes to.
			storage.WriteBoolean(LanguageId,"UseBackspace",UseBackspace);
			storage.WriteBoolean(LanguageId,"BackspaceAcrossLineWrap",BackspaceAcrossLineWrap);
			storage.WriteBoolean(LanguageId,"BackspaceRemoveRecentElectricInsertionsInOneBlock",BackspaceRemoveRecentElectricInsertionsInOneBlock);
			storage.WriteBoolean(LanguageId,"UseDelete",UseDelete);
			storage.WriteBoolean(LanguageId,"DeleteAcrossLineWrap",DeleteAcrossLineWrap);
			storage.WriteBoolean(LanguageId,"UseSemicolon",UseSemicolon);
			storage.WriteBoolean(LanguageId,"LineFeedBeforeOpeningBrace",LineFeedBeforeOpeningBrace);
			storage.WriteBoolean(LanguageId,"LineFeedBeforeOpeningBraceInsideParens",LineFeedBeforeOpeningBraceInsideParens);
			storage.WriteBoolean(LanguageId,"LineFeedBeforeOpeningBraceOnlyIfNonEmpty",LineFeedBeforeOpeningBraceOnlyIfNonEmpty);
			storage.WriteBoolean(LanguageId,"LineFeedAfterOpeningBrace",LineFeedAfterOpeningBrace);
			storage.WriteBoolean(LanguageId,"LineFeedAfterOpeningBraceInsideParens",LineFeedAfterOpeningBraceInsideParens);
			storage.WriteBoolean(LanguageId,"LineFeedBeforeClosingBrace",LineFeedBeforeClosingBrace);
			storage.WriteBoolean(LanguageId,"LineFeedBeforeClosingBraceInsideParens",LineFeedBeforeClosingBraceInsideParens);
			storage.WriteBoolean(LanguageId,"LineFeedBeforeClosingBraceOnlyIfNonEmpty",LineFeedBeforeClosingBraceOnlyIfNonEmpty);
			storage.WriteBoolean(LanguageId,"LineFeedAfterClosingBrace",LineFeedAfterClosingBrace);
			storage.WriteBoolean(LanguageId,"LineFeedAfterClosingBraceInsideParens",LineFeedAfterClosingBraceInsideParens);
		}
		/// <summary>
		/// Changing the id after a Save does not move or remove what was already written; the next
		/// Save goes to the section of the new id.
		/// </summary>
		public string LanguageId
		{
			get {return languageId;}
			set {languageId = value;}
		}
		public bool UseBackspace
		{
			get {return useBackspace;}
			set {useBackspace = value;}
		}
		public bool BackspaceAcrossLineWrap
		{
			get {return backspaceAcrossLineWrap;}
			set {backspaceAcrossLineWrap = value;}
		}
		public bool BackspaceRemoveRecentElectricInsertionsInOneBlock
		{
			get {return backspaceRemoveRecentElectricInsertionsInOneBlock;}
			set {backspaceRemoveRecentElectricInsertionsInOneBlock = value;}
		}
		public bool UseDelete
		{
			get {return useDelete;}
			set {useDelete = value;}
		}
		public bool DeleteAcrossLineWrap
		{
			get {return deleteAcrossLineWrap;}
			set {deleteAcrossLineWrap = value;}
		}
		public bool UseSemicolon
		{
			get {return useSemicolon;}
			set {useSemicolon = value;}
		}
		/// <summary>
		/// The line-feed switches, like the others, are stored independently; this class enforces
		/// no relation between them, such as an InsideParens switch depending on its base switch.
		/// </summary>
		public bool LineFeedBeforeOpeningBrace
		{
			get {return lineFeedBeforeOpeningBrace;}
			set {lineFeedBeforeOpeningBrace = value;}
		}
		public bool LineFeedBeforeOpeningBraceInsideParens
		{
			get {return lineFeedBeforeOpeningBraceInsideParens;}
			set {lineFeedBeforeOpeningBraceInsideParens = value;}
		}
		public bool LineFeedBeforeOpeningBraceOnlyIfNonEmpty
		{
			get {return lineFeedBeforeOpeningBraceOnlyIfNonEmpty;}
			set {lineFeedBeforeOpeningBraceOnlyIfNonEmpty = value;}
		}
		public bool LineFeedAfterOpeningBrace
		{
			get {return lineFeedAfterOpeningBrace;}
			set {lineFeedAfterOpeningBrace = value;}
		}
		public bool LineFeedAfterOpeningBraceInsideParens
		{
			get {return lineFeedAfterOpeningBraceInsideParens;}
			set {lineFeedAfterOpeningBraceInsideParens = value;}
		}
		public bool LineFeedBeforeClosingBrace
		{
			get {return lineFeedBeforeClosingBrace;}
			set {lineFeedBeforeClosingBrace = value;}
		}
		public bool LineFeedBeforeClosingBraceInsideParens
		{
			get {return lineFeedBeforeClosingBraceInsideParens;}
			set {lineFeedBeforeClosingBraceInsideParens = value;}
		}
		public bool LineFeedBeforeClosingBraceOnlyIfNonEmpty
		{
			get {return lineFeedBeforeClosingBraceOnlyIfNonEmpty;}
			set {lineFeedBeforeClosingBraceOnlyIfNonEmpty = value;}
		}
		public bool LineFeedAfterClosingBrace
		{
			get {return lineFeedAfterClosingBrace;}
			set {lineFeedAfterClosingBrace = value;}
		}
		public bool LineFeedAfterClosingBraceInsideParens
		{
			get {return lineFeedAfterClosingBraceInsideParens;}
			set {lineFeedAfterClosingBraceInsideParens = value;}
		}
	}
}
