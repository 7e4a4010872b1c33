// Stand-in for the host IDE's add-in API: the arguments of the options page events.
using System;
namespace DevExpress.CodeRush.Core
{
	public class OptionsPageEventArgs : EventArgs {}
	public class OptionsPageStorageEventArgs : OptionsPageEventArgs {}
	public class LanguageChangedEventArgs : EventArgs {}
}
