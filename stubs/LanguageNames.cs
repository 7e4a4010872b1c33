// Stand-in for the host IDE's add-in API: the language ids the pages compare with.
namespace DevExpress.CodeRush.StructuralParser
{
	public static class LanguageNames
	{
		public const string CSharp = "CSharp";
	}
}
