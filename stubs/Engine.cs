// Stand-in for the translation engine's creatable classes (FenteTia: PromtCtlDocumentClass,
// PromtCtlDirectionsClass and what they hand out) and for its ranges (PRMRANGELib). A plain
// stand-in, not the engine: directions, templates, glossaries and a translation memory come from
// data/engine.txt; text is translated word by word. Its dialogs are plain message boxes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ptdobjLib;
using PRMRANGELib;

namespace FenteTia
{
	/// <summary>
	/// The data of one direction, read from data/engine.txt.
	/// </summary>
	internal class DirectionData
	{
		public int Id;
		public string Name;
		public Dictionary<string, string[]> Glossary = new Dictionary<string, string[]>();
		public List<TemplateData> Templates = new List<TemplateData>();
		public List<string> Semantics = new List<string>();
		public string TmTitle = "";
		public Dictionary<string, string> Segments = new Dictionary<string, string>();
	}

	internal class TemplateData : IPromtTemplate
	{
		public string Name { get; set; }
		public Dictionary<string, string[]> Glossary = new Dictionary<string, string[]>();
	}

	internal static class EngineData
	{
		public static readonly Regex Word = new Regex(@"[\p{L}\p{N}]+(?:-[\p{L}\p{N}]+)*");

		public static string DataFile(string name)
		{
			return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), name);
		}

		public static List<DirectionData> Load()
		{
			List<DirectionData> dirs = new List<DirectionData>();
			DirectionData dir = null;
			Dictionary<string, string[]> glossary = null;
			foreach (string line in File.ReadAllLines(DataFile("engine.txt"), Encoding.UTF8))
			{
				string[] f = line.Split('\t');
				switch (f[0])
				{
					case "dir":
						dir = new DirectionData();
						dir.Id = int.Parse(f[1]);
						dir.Name = f[2];
						glossary = dir.Glossary;
						dirs.Add(dir);
						break;
					case "tpl":
						TemplateData tpl = new TemplateData();
						tpl.Name = f[1];
						glossary = tpl.Glossary;
						dir.Templates.Add(tpl);
						break;
					case "word":
						glossary[f[1].ToLowerInvariant()] = f[2].Split('|');
						break;
					case "sem":
						dir.Semantics.Add(f[1]);
						break;
					case "tm":
						dir.TmTitle = f[1];
						break;
					case "seg":
						dir.Segments[f[1]] = f[2];
						break;
				}
			}
			return dirs;
		}

		public static DialogResult Dialog(string name, string input, MessageBoxButtons buttons)
		{
			return MessageBox.Show(name + ": " + input, name, buttons);
		}
	}

	public class PromtCtlDirectionsClass : IPromtCtlDirections, IPromtCtlDirections5
	{
		internal List<PromtCtlDirection> list = new List<PromtCtlDirection>();

		/// <summary>
		/// 0 on success; E_INVALIDARG without a client, the I/O error when the data can't be read.
		/// </summary>
		public int Initialize2(string Client, object Reserved)
		{
			if (string.IsNullOrEmpty(Client))
				return unchecked((int)0x80070057);
			try
			{
				list.Clear();
				foreach (DirectionData data in EngineData.Load())
					list.Add(new PromtCtlDirection(data));
				return 0;
			}
			catch (Exception e)
			{
				return Marshal.GetHRForException(e);
			}
		}

		public short Count { get { return (short)list.Count; } }
		public int get_DirID(short Index) { return list[Index].data.Id; }
		public string get_DirName(short Index) { return list[Index].data.Name; }
		public IPromtTemplates get_Templates(short Index) { return list[Index].Templates; }

		internal PromtCtlDirection ById(int id)
		{
			PromtCtlDirection dir = list.Find(d => d.data.Id == id);
			if (null == dir)
				throw new ArgumentException("No direction " + id);
			return dir;
		}
	}

	public class PromtCtlDocumentClass : IPromtCtlDocument, IPromtCtlDocument5
	{
		PromtCtlDirectionsClass dirs = new PromtCtlDirectionsClass();
		PromtCtlDirection active;

		public void Initialize(string Client, short DirIndex, object Reserved)
		{
			int hr = dirs.Initialize2(Client, Reserved);
			if (0 != hr)
				throw new COMException("Initialize failed", hr);
			ActiveDirIndex = DirIndex;
		}

		public short ActiveDirIndex { set { active = dirs.list[value]; } }
		public int ActiveDirID
		{
			get { return active.data.Id; }
			set { active = dirs.ById(value); }
		}
		public IPromtCtlDirection Direction { get { return active; } }
		public IPromtCtlDirections Directions { get { return dirs; } }

		public void DlgEditTopic(ref int Part)
		{
			EngineData.Dialog("Edit topic", active.data.Name + ", tab " + Part, MessageBoxButtons.OK);
		}

		public void DlgSaveAsTemplate(int DirID, object Reserved)
		{
			PromtCtlDirection dir = dirs.ById(DirID);
			if (DialogResult.OK == EngineData.Dialog("Save template", dir.data.Name + ", " + dir.ActiveTemplate, MessageBoxButtons.OKCancel))
				dir.TemplateChanges = 0;
		}

		public void SaveAsTemplate(int DirID, object Reserved)
		{
			dirs.ById(DirID).TemplateChanges = 0;
		}
	}

	public class PromtCtlDirection : IPromtCtlDirection, IPromtCtlDirection2, IPromtCtlDirection5, IPromtCtlDirection7
	{
		internal DirectionData data;
		TemplateData template;
		PromtUnkWords unkWords = new PromtUnkWords();
		Dictionary<string, short> reserved = new Dictionary<string, short>();
		int userSkill;

		internal PromtCtlDirection(DirectionData data)
		{
			this.data = data;
		}

		public string Name { get { return data.Name; } }

		/// <summary>
		/// An empty name means no active template; another name must be one of the direction's.
		/// </summary>
		public string ActiveTemplate
		{
			get { return (null == template) ? "" : template.Name; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					template = null;
					return;
				}
				template = data.Templates.Find(t => t.Name == value);
				if (null == template)
					throw new ArgumentException("No template " + value);
			}
		}

		public IPromtTemplates Templates { get { return new PromtTemplates(data.Templates); } }
		public IPromtDictionaries Dictionaries { get { return new PromtDictionaries(data); } }
		public IPromtSemantics Semantics { get { return new PromtSemantics(data.Semantics); } }
		public IPromtUnkWords UnkWords { get { return unkWords; } }
		public tagUSERSKILL UserSkill { set { userSkill = (int)value; } }
		public int TemplateChanges { get; internal set; }

		/// <summary>
		/// Read late-bound by the add-in (Dispatch.GetProp): the direction's translation memories.
		/// </summary>
		public IPTDCtlMemories Memories { get { return new PTDCtlMemories(data.TmTitle); } }

		public void DlgEditUnkWords(object Reserved)
		{
			EngineData.Dialog("Unknown words", string.Join(", ", unkWords.Words.ToArray()), MessageBoxButtons.OK);
		}

		/// <summary>
		/// Confirmed, the word is reserved (semantic 0) and the template counts a change.
		/// </summary>
		public void DlgAddWWT(string Word, object Reserved1, object Reserved2)
		{
			if (DialogResult.OK != EngineData.Dialog("Add word", Word, MessageBoxButtons.OKCancel) || string.IsNullOrEmpty(Word))
				return;
			reserved[Word.ToLowerInvariant()] = 0;
			TemplateChanges++;
		}

		public void DlgEditEntry2(int Mode, string Word, object Reserved)
		{
			EngineData.Dialog("Dictionary entry", Word + ", skill " + userSkill, MessageBoxButtons.OK);
		}

		/// <summary>
		/// A text that a memory segment holds takes the segment's target; else each word goes
		/// through the active template's glossary, then the direction's, and keeps its form when
		/// neither holds it. Target gets a range per word.
		/// </summary>
		public void Translate2(IPromtRanges Source, IPromtRanges Target, object Reserved)
		{
			PromtRangesClass target = (PromtRangesClass)Target;
			string text = Source.Text;
			target.Clear();
			string segment;
			if (data.Segments.TryGetValue(text.Trim(), out segment))
			{
				PromtRange range = target.Add(segment, 0, text.Length);
				range.Props["RANGEPROP_PTD_MEMORY"] = (short)0;
				range.Props["RANGEPROP_PTD_MATCH"] = 100;
				return;
			}
			int last = 0;
			foreach (Match m in EngineData.Word.Matches(text))
			{
				target.Append(text.Substring(last, m.Index - last));
				last = m.Index + m.Length;
				Dictionary<string, object> props = new Dictionary<string, object>();
				string word = TranslateWord(m.Value, props);
				target.Add(word, m.Index, m.Length).Props = props;
			}
			target.Append(text.Substring(last));
		}

		string TranslateWord(string word, Dictionary<string, object> props)
		{
			string key = word.ToLowerInvariant();
			short semantic;
			if (reserved.TryGetValue(key, out semantic))
			{
				props["RESERVED_WORD"] = semantic;
				return word;
			}
			if (Regex.IsMatch(word, @"^\d+$"))
			{
				props["DICT_NUMBER"] = (short)-4;
				return word;
			}
			short dict;
			string[] trs = Lookup(key, out dict);
			if (null != trs)
			{
				if (trs.Length > 1)
				{
					props["VARIANTS"] = true;
					props["VAR_COUNT"] = (short)trs.Length;
					for (int i = 1; i <= trs.Length; i++)
					{
						props["VAR_DICT" + i] = dict;
						props["VAR_TR" + i] = trs[i - 1];
					}
				}
				else
					props["DICT_NUMBER"] = dict;
				return char.IsUpper(word[0]) ? char.ToUpper(trs[0][0]) + trs[0].Substring(1) : trs[0];
			}
			// A compound of known words is put together from their translations.
			string[][] parts = Array.ConvertAll(key.Split('-'), p => Lookup(p, out dict));
			if (parts.Length > 1 && Array.TrueForAll(parts, p => null != p))
			{
				props["DICT_NUMBER"] = (short)-3;
				return string.Join("-", Array.ConvertAll(parts, p => p[0]));
			}
			props["UNKNOWN_WORD"] = true;
			if (!unkWords.Words.Contains(word))
				unkWords.Words.Add(word);
			return word;
		}

		/// <summary>
		/// Dictionary 0 is the direction's glossary, dictionary n the glossary of template n - 1.
		/// </summary>
		string[] Lookup(string key, out short dict)
		{
			string[] trs;
			dict = (short)(data.Templates.IndexOf(template) + 1);
			if (null != template && template.Glossary.TryGetValue(key, out trs))
				return trs;
			dict = 0;
			return data.Glossary.TryGetValue(key, out trs) ? trs : null;
		}
	}

	internal class PromtTemplates : IPromtTemplates
	{
		List<TemplateData> list;
		public PromtTemplates(List<TemplateData> list) { this.list = list; }
		public short Count { get { return (short)list.Count; } }
		public IPromtTemplate get_Template(short Index) { return list[Index]; }
	}

	internal class PromtDictionaries : IPromtDictionaries
	{
		DirectionData data;
		public PromtDictionaries(DirectionData data) { this.data = data; }
		public IPromtDictionary get_Dictionary(short Index)
		{
			if (0 == Index)
				return new PromtDictionary(data.Name, tagDICTTYPE.tagDT_GENERAL);
			return new PromtDictionary(data.Templates[Index - 1].Name, tagDICTTYPE.tagDT_SPECIAL);
		}
	}

	internal class PromtDictionary : IPromtDictionary
	{
		public PromtDictionary(string title, tagDICTTYPE type) { Title = title; Type = type; }
		public string Title { get; private set; }
		public tagDICTTYPE Type { get; private set; }
	}

	internal class PromtSemantics : IPromtSemantics
	{
		List<string> names;
		public PromtSemantics(List<string> names) { this.names = names; }
		public string get_Name(short Index) { return names[Index]; }
	}

	internal class PromtUnkWords : IPromtUnkWords
	{
		public List<string> Words = new List<string>();
		public void RemoveAll() { Words.Clear(); }
	}

	/// <summary>
	/// The memories of a direction: one memory, named by its title. Only the indexer is served.
	/// </summary>
	internal class PTDCtlMemories : IPTDCtlMemories
	{
		string title;
		public PTDCtlMemories(string title) { this.title = title; }
		public IPTDCtlMemory this[object Index] { get { return 0 == Convert.ToInt32(Index) ? new PTDCtlMemory(title) : null; } }
		public void Logon(int Mode, string Client, object Reserved) { throw new NotSupportedException(); }
		public IPTDCtlMemory New(object pProps) { throw new NotSupportedException(); }
		public short GUID2Index(string GUID) { throw new NotSupportedException(); }
		public IPTDCtlMemory DlgNewMemory(object hWnd, object Filter) { throw new NotSupportedException(); }
		public IPTDCtlMemory DlgMemories(object hWnd, int lMode, object Params) { throw new NotSupportedException(); }
		public short Name2Index(string Name) { throw new NotSupportedException(); }
		public void Delete(object Index) { throw new NotSupportedException(); }
		public PTDCtlRecordset AlignTexts(object ToMemIndex, object Source, PTDSegmentationRules pSourceRules, object Target, PTDSegmentationRules pTargetRules, object pProgress) { throw new NotSupportedException(); }
		public IPTDCtlMemory Import(object var) { throw new NotSupportedException(); }
	}

	internal class PTDCtlMemory : IPTDCtlMemory
	{
		public PTDCtlMemory(string title) { Title = title; }
		public string Title { get; private set; }
	}
}

namespace PRMRANGELib
{
	public interface IPromtRange
	{
		int Start { get; }
		int Length { get; }
		int OriginStart { get; }
		int OriginLength { get; }
		object get_Property(string Name);
	}

	public class PromtRange : IPromtRange
	{
		internal Dictionary<string, object> Props = new Dictionary<string, object>();
		public int Start { get; internal set; }
		public int Length { get; internal set; }
		public int OriginStart { get; internal set; }
		public int OriginLength { get; internal set; }

		/// <summary>
		/// An absent property reads as Missing.Value.
		/// </summary>
		public object get_Property(string Name)
		{
			object value;
			return Props.TryGetValue(Name, out value) ? value : Missing.Value;
		}
	}

	/// <summary>
	/// A text and its ranges: the translated pieces with their places in the text and in the
	/// source.
	/// </summary>
	public class PromtRangesClass : FenteTia.IPromtRanges
	{
		StringBuilder text = new StringBuilder();
		List<PromtRange> ranges = new List<PromtRange>();

		public void Clear()
		{
			text.Length = 0;
			ranges.Clear();
		}

		public string Text
		{
			get { return text.ToString(); }
			set { Clear(); text.Append(value); }
		}

		public int Count { get { return ranges.Count; } }
		public IPromtRange get_Range(int Index) { return ranges[Index]; }

		internal void Append(string piece)
		{
			text.Append(piece);
		}

		internal PromtRange Add(string piece, int originStart, int originLength)
		{
			PromtRange range = new PromtRange();
			range.Start = text.Length;
			range.Length = piece.Length;
			range.OriginStart = originStart;
			range.OriginLength = originLength;
			text.Append(piece);
			ranges.Add(range);
			return range;
		}
	}
}
