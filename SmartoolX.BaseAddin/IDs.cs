namespace SmartoolX.BaseAddin
{
	/// <summary>
	/// Ids of the ribbon's drop-down items: a direction's id or a template's name behind a prefix.
	/// </summary>
	internal static class IDs
	{
		private const string DirPrefix = "Promt.Dir.";
		private const string TplPrefix = "Promt.Tpl.";

		public static string DirId(int dirId)
		{
			return DirPrefix + dirId;
		}

		public static string TplId(string tplId)
		{
			return TplPrefix + tplId;
		}

		public static int DirIdFromId(string id)
		{
			return int.Parse(id.Substring(DirPrefix.Length));
		}

		public static string TplIdFromId(string id)
		{
			return id.Substring(TplPrefix.Length);
		}
	}
}
