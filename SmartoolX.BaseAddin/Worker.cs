/*
 * Connects an Office add-in to one translation-control document: the constructor creates the
 * document, ribbon commands change its direction and template, and the Translate methods run text,
 * RTF, HTML and package XML parts through it. Each file-based path writes its input to a temp file
 * built from one base name per worker, translates it with the active direction and reads the
 * result back. The same few names are reused on every call, so translations on one worker must not
 * overlap. Close calls OnBeforeClose while the document still exists, then deletes the recorded
 * temp files and drops the document and speech objects. The text getters and command handlers are
 * virtual and return empty defaults here, so a subclass supplies the host's text.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Media;
using Microsoft.Office.Core;
using Interop.PRMAGENTCTLLib;
using FenteTia;
using Interop.PROMTTTS;
using ptdobjLib;
using Interop.PROMTAOTLib;
using Interop.SMARTFLDLib;
using TRANSMANLib;

namespace SmartoolX.BaseAddin
{
	public class Worker
	{
		/// <summary>
		/// Opaque object passed to the constructor; it is only handed back through Context and
		/// cleared by Close.
		/// </summary>
		private object context;
		/// <summary>
		/// Every direction, template and translation call goes through this document; it is null
		/// after Close.
		/// </summary>
		private IPromtCtlDocument doc;
		/// <summary>
		/// Cached speech engine created on first use by PromtTTS; OnSpeak clears it to get a fresh
		/// instance before speaking.
		/// </summary>
		private TextToSpeech theTts;

		#region Init Worker
		/// <summary>
		/// Both protection checks run before any other setup; the second one is given
		/// DisableToolBar as a timer callback. If the document cannot be created, the error is
		/// logged and rethrown, so no Worker comes back from the constructor.
		/// </summary>
		public Worker(Object Context)
		{
			PromtProtect.PromtProtect smartoolXProtect = new PromtProtect.PromtProtect(Properties.Resources.Title);
			smartoolXProtect.CheckFilesProtection();

			PromtProtect.PromtProtect smartoolXProtect2 = new PromtProtect.PromtProtect(Properties.Resources.Title);
			smartoolXProtect2.CheckProtection(1.0f, new System.Threading.TimerCallback(Addin.TheAddin.DisableToolBar));

			LogWriter.WriteLogMsg("New Worker");
			tmpFiles = new System.Collections.Specialized.StringCollection();
			// GetTempFileName also creates an empty file on disk, so the base name is recorded to
			// let DeleteTmpFiles remove that file as well.
			fileName = Path.GetTempFileName();
			tmpFiles.Add(fileName);
			context = Context;
			try
			{
				doc = Addin.TheAddin.CreateCtlDocument();
			}
			catch (Exception e)
			{
				LogWriter.WriteExceptionMsg("CreateCtlDocument", e);
				throw e;
			}
		}
		/// <summary>
		/// Order matters: OnBeforeClose reads doc, so it must run before doc is cleared.
		/// </summary>
		public virtual void Close()
		{
			OnBeforeClose();

			DeleteTmpFiles();
			context = null;
			doc = null;
			theTts = null;
		}
		public virtual void OnBeforeClose()
		{
			if (null == doc)
				return;
			// SaveDocTopic 0 skips saving and 1 asks Yes/No and then opens the save-as-template
			// dialog. Any other value saves without asking. Nothing happens unless the direction
			// reports template changes, and errors are swallowed so closing still goes on.
			int saveTopic = Addin.TheAddin.SaveDocTopic;
			if (0 == saveTopic)
				return;
			try
			{
				IPromtCtlDirection7 dir7 = doc.Direction as IPromtCtlDirection7;
				if ((null == dir7) || (0 == dir7.TemplateChanges))
					return;
				if (1 == saveTopic)
				{
					if (DialogResult.Yes !=
					MessageBox.Show(new MainWnd(), Properties.Resources.MsgSaveTopic,
					Properties.Resources.Title, MessageBoxButtons.YesNo))
						return;
					(doc as IPromtCtlDocument5).DlgSaveAsTemplate(doc.ActiveDirID, Addin.Missing);
				}
				else
				{
					(doc as IPromtCtlDocument5).SaveAsTemplate(doc.ActiveDirID, Addin.Missing);
				}
			}
			catch
			{
				return;
			}
		}
		#endregion

		#region Common Props

		public object Context
		{
			get
			{
				return context;
			}
		}
		/// <summary>
		/// Each name is the shared base name plus a suffix, e.g. base X gives X.src.docx. Reading
		/// the property records the name for deletion on Close.
		/// </summary>
		public string DocxSrc { get { return GetFileName(".src.docx"); } }
		public string DocxTrd { get { return GetFileName(".trd.docx"); } }
		public string XmlSrc { get { return GetFileName(".src.xml"); } }
		public string XmlTrd { get { return GetFileName(".trd.xml"); } }
		public string RtfSrc { get { return GetFileName(".src.rtf"); } }
		public string RtfTrd { get { return GetFileName(".trd.rtf"); } }
		public string HtmlSrc { get { return GetFileName(".src.html"); } }
		public string HtmlTrd { get { return GetFileName(".trd.html"); } }

		#endregion

		#region Ribbon Events

		/// <summary>
		/// Base defaults; subclasses override these to change control state.
		/// </summary>
		public virtual bool GetVisible(IRibbonControl control)
		{
			return true;
		}
		public virtual bool GetPressed(IRibbonControl control)
		{
			return false;
		}
		public virtual bool GetEnabled(IRibbonControl control)
		{
			// Only the speak control depends on state, namely on whether speech is available.
			// Every other id is enabled.
			switch (control.Id)
			{
				case "Promt.Misc.Speak":
					return Addin.TheAddin.IsSpeechExists;
			}
			return true;
		}
		public virtual void OnCommand(IRibbonControl control, object param1, object param2)
		{
			switch (control.Id)
			{
				case "Promt.Dirs":
					// For the dropdowns, param1 carries the id of the chosen item, which the IDs
					// helpers turn into a direction id or template name.
					int dirId = IDs.DirIdFromId((string)param1);
					// Nothing is done if the chosen value is already active. A new direction
					// refreshes both dropdowns, because the template list depends on the
					// direction.
					if (dirId != CtlDocument.ActiveDirID)
					{
						CtlDocument.ActiveDirID = dirId;
						if (null != Addin.TheAddin.TheRibbon)
						{
							Addin.TheAddin.TheRibbon.InvalidateControl("Promt.Dirs");
							Addin.TheAddin.TheRibbon.InvalidateControl("Promt.Tpls");
						}
					}
					break;
				case "Promt.Tpls":
					string tpl = IDs.TplIdFromId((string)param1);
					if (tpl != CtlDocument.Direction.ActiveTemplate)
					{
						CtlDocument.Direction.ActiveTemplate = tpl;
						if (null != Addin.TheAddin.TheRibbon)
						{
							Addin.TheAddin.TheRibbon.InvalidateControl("Promt.Tpls");
						}
					}
					break;
				case "Promt.DocTopic.DetectTopic":
					// Detection is skipped while the analyzer type is still its enum default.
					if (default(tagTEMPLANALYZERTYPE) == Addin.TheAddin.AotId)
						break;
					// The old template is kept so the dropdown is refreshed only when detection
					// actually changed it.
					string prevTpl = ActiveTplId;
					DetectTopic();
					if (prevTpl != ActiveTplId && null != Addin.TheAddin.TheRibbon)
					{
						Addin.TheAddin.TheRibbon.InvalidateControl("Promt.Tpls");
					}
					break;
				case "Promt.DocTopic.EditDocTopic":
					OnDocTopic();
					break;
				case "Promt.Reserve.AddWwt":
					OnAddWwt();
					break;
				case "Promt.DocTopic.UnkWords":
					OnUnkWords();
					break;
				case "Promt.DocTopic.Entry":
					OnEntry();
					break;
				case "Promt.Misc.Speak":
					OnSpeak();
					break;
			}
		}
		/// <summary>
		/// Returns true only when auto-template is on, an analyzer exists for the active direction
		/// and it yields a non-empty template, which becomes active. Any exception gives false.
		/// </summary>
		public virtual bool LoadAot(string text)
		{
			if (!Addin.TheAddin.AutoTpl)
				return false;
			try
			{
				IPromt5TemplateAnalyzer Aot = Addin.TheAddin.GetAotAnalyzer(ActiveDirId);
				if (null == Aot)
					return false;
				Aot.Analyze(text, null);
				string tplId = Aot.Template;
				if (null != tplId && "" != tplId)
				{
					ActiveTplId = tplId;
					return true;
				}
			}
			catch
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// Needs both the UseSF setting and folder support. The direction is set before the
		/// template because ActiveTplId writes into the direction chosen by ActiveDirId.
		/// </summary>
		public virtual bool LoadSF(string file)
		{
			if (!Addin.TheAddin.UseSF)
				return false;
			if (!Addin.TheAddin.IsSFAvailable)
				return false;
			try
			{
				IPromtSmartFolder folder = ((IPromtSmartFolders)Addin.TheAddin.SmartFolders).FolderFromPath(file);
				if (null == folder)
					return false;
				ActiveDirId = folder.DirID;
				ActiveTplId = folder.Template;
				return true;
			}
			catch
			{
				return false;
			}
		}
		#endregion

		#region Info from CtlDoc: options, memories, autoTpl
		public string GetTmTitle(object oTm)
		{
			try
			{
				// The memories collection is read late-bound from the direction. A missing
				// collection, a missing memory or any error gives an empty title.
				IPTDCtlMemories memories = Dispatch.GetProp("Memories", ActiveDirection) as IPTDCtlMemories;
				if (null != memories)
				{
					IPTDCtlMemory memory = memories[oTm];
					if (null != memory)
						return memory.Title;
				}
			}
			catch
			{
			}
			return "";
		}
		public string GetDictTitle(short index)
		{
			// index comes from range properties and is not checked here.
			return ActiveDirection.Dictionaries.get_Dictionary(index).Title;
		}
		public string GetDictType(short index)
		{
			// General and user dictionaries get their own captions; every other type is reported
			// as special.
			switch (ActiveDirection.Dictionaries.get_Dictionary(index).Type)
			{
				case tagDICTTYPE.tagDT_GENERAL:
					return Properties.Resources.DictTypeGeneral;
				case tagDICTTYPE.tagDT_USER:
					return Properties.Resources.DictTypeUser;
				default:
					return Properties.Resources.DictTypeSpecial;
			}
		}
		#endregion

		#region User Commands

		public virtual void OnDocTopic()
		{
			// The last active tab of the topic dialog is passed by ref so the dialog can change
			// it, and it is stored back into settings for the next call.
			int nPart = Properties.Settings.Default.DocTopicActivePart;
			(CtlDocument as IPromtCtlDocument5).DlgEditTopic(ref nPart);
			Properties.Settings.Default.DocTopicActivePart = nPart;
			Addin.TheAddin.TheRibbon.InvalidateControl("Promt.Tpls");
		}
		public virtual void OnUnkWords()
		{
			CtlDocument.Direction.DlgEditUnkWords(System.Type.Missing);
		}
		public virtual void OnAddWwt()
		{
			// The word comes from GetRawWord, which returns an empty string unless a subclass
			// overrides it.
			CtlDocument.Direction.DlgAddWWT(GetRawWord(), System.Type.Missing, System.Type.Missing);
		}
		public virtual void OnEntry()
		{
			try
			{
				// The user skill level is copied to the direction before the entry dialog opens.
				// Any error is shown to the user, not thrown.
				CtlDocument.Direction.UserSkill = (tagUSERSKILL)Addin.TheAddin.UserSkill;
				(CtlDocument.Direction as IPromtCtlDirection5).DlgEditEntry2(1, GetRawWord(), System.Type.Missing);
			}
			catch (Exception e)
			{
				Addin.MessageBox(e.Message);
			}

		}
		/// <summary>
		/// These three getters return empty text here; a subclass returns the host's word,
		/// selection or text to analyse.
		/// </summary>
		public virtual string GetRawWord()
		{
			return "";
		}
		public virtual string GetRawSelectedText()
		{
			return "";
		}
		public virtual string GetTextToAnalize()
		{
			return "";
		}
		#endregion

		#region Processing

		public virtual void ClearUnkWords()
		{
			ActiveDirection.UnkWords.RemoveAll();
		}
		public virtual void DetectTopic()
		{
			string Text = GetTextToAnalize();
			// Text shorter than two characters is refused with a message. Unlike LoadAot, analyzer
			// errors here are not caught.
			if (null == Text || Text.Length < 2)
			{
				Addin.MessageBox(Properties.Resources.MsgNoTextAot);
				return;
			}
			IPromt5TemplateAnalyzer Aot = Addin.TheAddin.GetAotAnalyzer(ActiveDirId);
			if (null == Aot)
				return;
			Aot.Analyze(Text, null);
			AotForm form = new AotForm(this, Aot);
			if (DialogResult.OK == form.ShowDialog(new MainWnd()))
			{
				// On OK, the template shown in the dialog's list box becomes active.
				ActiveTplId = form.lbTpls.Text;
			}
		}
		/// <summary>
		/// Translates the items in place, each one through RtfSrc and RtfTrd. Stop is checked only
		/// after an item is done, so e.g. 3 items stopped during the first leave item 0 translated,
		/// items 1 and 2 unchanged, and return false. An empty list returns true without showing a
		/// form.
		/// </summary>
		public bool TranslateRtfs(List<string> list)
		{
			if (list.Count < 1)
				return true;
			TranslateItemsForm progress = new TranslateItemsForm(list.Count);
			progress.Show(new MainWnd());
			try
			{
				// Lets the progress form paint before the blocking loop starts.
				Application.DoEvents();
				for (int i = 0; i < list.Count; ++i)
				{
					File.WriteAllText(RtfSrc, list[i]);
					Translate(20, RtfSrc, RtfTrd);
					list[i] = File.ReadAllText(RtfTrd);
					if (progress.Stopped)
						return false;
					progress.NextItem();
				}
				return true;
			}
			finally
			{
				progress.Close();
			}
		}
		/// <summary>
		/// Same stop rules as TranslateRtfs, but each item is translated in memory by TranslateText
		/// without temp files.
		/// </summary>
		public bool TranslateTxts(List<string> list)
		{
			if (list.Count < 1)
				return true;
			TranslateItemsForm progress = new TranslateItemsForm(list.Count);
			progress.Show(new MainWnd());
			try
			{
				Application.DoEvents();
				for (int i = 0; i < list.Count; ++i)
				{
					list[i] = TranslateText(list[i]);
					if (progress.Stopped)
						return false;
					progress.NextItem();
				}
				return true;
			}
			finally
			{
				progress.Close();
			}
		}
		public void Translate(int format, string fileIn, string fileOut)
		{
			// Missing.Value stands for omitted COM optional arguments in these overloads.
			Translate(format, fileIn, fileOut, Missing.Value);
		}
		public void Translate(int format, string fileIn, string fileOut, object rangesIn)
		{
			Translate(format, fileIn, fileOut, rangesIn, Missing.Value);
		}
		public void Translate(int format, string fileIn, string fileOut, object rangesIn, object rangesOut)
		{
			// A new manager is made on each call and the same format code is used for input and
			// output. Errors propagate to the caller.
			TRANSMANLib.Manager tm = new TRANSMANLib.ManagerClass();
			tm.set_Property(2, true);
			tm.Translate(format, format, fileIn, fileOut, true, ActiveDirection, rangesIn, rangesOut);
		}
		public bool TranslateWithProgress(int format, string fileIn, string fileOut)
		{
			return TranslateWithProgress(format, fileIn, fileOut, Missing.Value, Missing.Value);
		}
		public bool TranslateWithProgress(int format, string fileIn, string fileOut, object rangesIn)
		{
			return TranslateWithProgress(format, fileIn, fileOut, rangesIn, Missing.Value);
		}
		public bool TranslateWithProgress(int format, string fileIn, string fileOut, object rangesIn, object rangesOut)
		{
			// Uses the manager owned by the progress form and passes false where Translate passes
			// true. It then pumps messages until State leaves if_in_progress.
			ProgressForm progress = null;
			try
			{
				progress = new ProgressForm();
				progress.Show(new MainWnd());
				Application.DoEvents();
				progress.manager.set_Property(2, true);
				progress.manager.Translate(format, format, fileIn, fileOut, false, ActiveDirection, rangesIn, rangesOut);
				Application.DoEvents();
				while (tagIFSTATE.if_in_progress == progress.State)
					Application.DoEvents();

				// Only a finished state counts as success; any other end state gives false. Errors
				// are shown in a message box, and the form is closed on every path.
				return tagIFSTATE.if_finished == progress.State;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
				return false;
			}
			finally
			{
				if (null != progress)
					progress.Close();
			}
		}
		public string TranslateHtml(string text)
		{
			// The text is written as UTF-8 with a byte-order mark, which ReadAllText detects when
			// the result is read back.
			using (StreamWriter writer = new StreamWriter(HtmlSrc, false, Encoding.UTF8))
			{
				writer.Write(text);
			}
			Translate(21, HtmlSrc, HtmlTrd);
			return File.ReadAllText(HtmlTrd);
		}
		public string TranslateText(string srcText)
		{
			string separator;
			// The split returns the paragraphs and the separator between them, and the output
			// rejoins with that same separator.
			string[] paras = Utils.Split2Paras(srcText, out separator);
			if (null == paras || paras.Length == 0)
				return "";

			StringBuilder sb = new StringBuilder();
			FenteTia.IPromtRanges rangesSrc = new PRMRANGELib.PromtRangesClass() as FenteTia.IPromtRanges;
			FenteTia.IPromtRanges rangesTrd = new PRMRANGELib.PromtRangesClass() as FenteTia.IPromtRanges;
			IPromtCtlDirection2 dir = CtlDocument.Direction as IPromtCtlDirection2;
			for (int i = 0; i < paras.Length; ++i)
			{
				// Separators are added even around empty paragraphs, so the count is kept: e.g.
				// "A", "", "B" gives trA + sep + sep + trB.
				if (i != 0) sb.Append(separator);

				if ("" != paras[i])
				{
					// Both range sets are reused, so they are cleared to keep the last paragraph's
					// ranges out of this one.
					rangesSrc.Clear();
					rangesTrd.Clear();
					rangesSrc.Text = paras[i];
					dir.Translate2(rangesSrc, rangesTrd, Addin.Missing);
					sb.Append(rangesTrd.Text);
				}
			}
			return sb.ToString();
		}
		/// <summary>
		/// The part is copied to XmlSrc and translated to XmlTrd. If translation throws, false is
		/// returned and the target part is left untouched. Source and target may be the same part,
		/// as the single-part overload passes.
		/// </summary>
		public bool TranslatePackagePart(PackagePart partSrc, PackagePart partTrd, object rangeSrc, object rangeTrd)
		{
			using (Stream source = partSrc.GetStream())
			{
				using (Stream target = File.Create(XmlSrc))
				{
					Utils.CopyWholeStream(source, target);
				}
			}
			try
			{
				Translate(24, XmlSrc, XmlTrd, rangeSrc, rangeTrd);
			}
			catch
			{
				return false;
			}
			using (Stream trdStream = partTrd.GetStream())
			{
				string xml = File.ReadAllText(XmlTrd, Encoding.UTF8);
				// The text is re-encoded as UTF-8 without a byte-order mark, so a mark in XmlTrd
				// is not copied.
				byte[] result = Encoding.UTF8.GetBytes(xml);
				// Truncating first keeps a shorter result from leaving old bytes at the end of the
				// part.
				trdStream.SetLength(0);
				trdStream.Write(result, 0, result.Length);
			}
			return true;
		}
		public bool TranslatePackagePart(PackagePart partSrc, PackagePart partTrd, object rangeSrc)
		{
			return TranslatePackagePart(partSrc, partTrd, rangeSrc, Missing.Value);
		}
		public bool TranslatePackagePart(PackagePart partSrc, PackagePart partTrd)
		{
			return TranslatePackagePart(partSrc, partTrd, Missing.Value);
		}
		public bool TranslatePackagePart(PackagePart partSrc)
		{
			return TranslatePackagePart(partSrc, partSrc);
		}
		/// <summary>
		/// Same flow as TranslatePackagePart, but a failed or stopped translation returns false
		/// before the target is touched. The result is copied byte for byte, without re-encoding.
		/// </summary>
		public bool TranslatePackagePartWithProgress(PackagePart partSrc, PackagePart partTrd, object rangeSrc, object rangeTrd)
		{
			using (Stream source = partSrc.GetStream())
			{
				using (Stream target = File.Create(XmlSrc))
				{
					Utils.CopyWholeStream(source, target);
				}
			}
			if (!TranslateWithProgress(24, XmlSrc, XmlTrd, rangeSrc, rangeTrd))
				return false;
			using (Stream trdStream = partTrd.GetStream())
			{
				trdStream.SetLength(0);
				using (Stream xmlTrd = File.OpenRead(XmlTrd))
				{
					Utils.CopyWholeStream(xmlTrd, trdStream);
				}
			}
			return true;
		}
		public bool TranslatePackagePartWithProgress(PackagePart partSrc, PackagePart partTrd, object rangeSrc)
		{
			return TranslatePackagePartWithProgress(partSrc, partTrd, rangeSrc, Missing.Value);
		}
		public bool TranslatePackagePartWithProgress(PackagePart partSrc, PackagePart partTrd)
		{
			return TranslatePackagePartWithProgress(partSrc, partTrd, Missing.Value);
		}
		public bool TranslatePackagePartWithProgress(PackagePart part)
		{
			return TranslatePackagePartWithProgress(part, part);
		}

		public bool TranslatePackagePartWithProgress(Package package, Uri uriSrc, Uri uriTrd, object rangeSrc, object rangeTrd)
		{
			// GetPart throws if the package has no part at that URI.
			PackagePart partSrc = package.GetPart(uriSrc);
			PackagePart partTrd = package.GetPart(uriTrd);
			return TranslatePackagePartWithProgress(partSrc, partTrd, rangeSrc, rangeTrd);
		}

		public bool TranslatePackagePartWithProgress(Package package, Uri uriSrc, Uri uriTrd, object rangeSrc)
		{
			return TranslatePackagePartWithProgress(package, uriSrc, uriTrd, rangeSrc, Missing.Value);
		}
		public bool TranslatePackagePartWithProgress(Package package, Uri uriSrc, Uri uriTrd)
		{
			return TranslatePackagePartWithProgress(package, uriSrc, uriTrd, Missing.Value);
		}
		public bool TranslatePackagePartWithProgress(Package package, Uri uri)
		{
			return TranslatePackagePartWithProgress(package, uri, uri);
		}
		public bool TranslatePackagePartWithProgress(String PackageName, Uri uri)
		{
			// Package.Open with only a path opens read-write and creates the file if it is
			// missing. Disposing the package writes the translated part back to the file.
			using (Package package = Package.Open(PackageName))
			{
				return TranslatePackagePartWithProgress(package, uri, uri);
			}
		}

		public bool TranslatePackagePartWithProgress(String PackageName, Uri uri, object rangesSrc, object rangesTrd)
		{
			using (Package package = Package.Open(PackageName))
			{
				return TranslatePackagePartWithProgress(package, uri, uri, rangesSrc, rangesTrd);
			}
		}
		#endregion

		#region Params by CtlDocument
		public IPromtCtlDocument CtlDocument
		{
			get
			{
				return doc;
			}
		}
		public PromtDataSet PromtDataSet
		{
			get
			{
				// Builds a new data set on each read: one row per direction and one template row
				// per template. The template name is used both as its key and as its display text,
				// and each row is linked to its direction row.
				PromtDataSet PromtSet = new PromtDataSet();
				IPromtCtlDirections dirs = CtlDocument.Directions;
				for (short i = 0; i < dirs.Count; i++)
				{
					PromtDataSet.DirectionsRow dirRow = PromtSet.Directions.AddDirectionsRow(dirs.get_DirID(i), dirs.get_DirName(i));
					IPromtTemplates tpls = dirs.get_Templates(i);
					for (short j = 0; j < tpls.Count; j++)
					{
						string name = tpls.get_Template(j).Name;
						PromtSet.Templates.AddTemplatesRow(name, dirRow.id, name);
					}
				}
				return PromtSet;
			}
		}
		public PromtDataSet.DirectionsDataTable Directions
		{
			get
			{
				// Holds only direction rows; no templates are read.
				PromtDataSet PromtSet = new PromtDataSet();
				IPromtCtlDirections dirs = CtlDocument.Directions;
				for (short i = 0; i < dirs.Count; i++)
				{
					PromtSet.Directions.AddDirectionsRow(dirs.get_DirID(i), dirs.get_DirName(i));
				}
				return PromtSet.Directions;
			}
		}
		public PromtDataSet.TemplatesDataTable Templates
		{
			get
			{
				return GetTemplates(ActiveDirId);
			}
		}
		public PromtDataSet.TemplatesDataTable GetTemplates(int dirId)
		{
			PromtDataSet PromtSet = new PromtDataSet();
			IPromtCtlDirections dirs = CtlDocument.Directions;
			// Templates are read by the direction's position, so the position of dirId is found
			// first.
			short pos = 0;
			while (pos < dirs.Count && dirs.get_DirID(pos) != dirId)
				pos++;
			IPromtTemplates tpls = dirs.get_Templates(pos);
			for (short j = 0; j < tpls.Count; j++)
			{
				string name = tpls.get_Template(j).Name;
				// Rows are tagged with dirId, and the name fills both the key and display columns.
				PromtSet.Templates.AddTemplatesRow(name, dirId, name);
			}
			return PromtSet.Templates;
		}
		public IPromtCtlDirection ActiveDirection
		{
			get
			{
				return CtlDocument.Direction;
			}
		}
		public int ActiveDirId
		{
			get
			{
				return CtlDocument.ActiveDirID;
			}
			set
			{
				CtlDocument.ActiveDirID = value;
			}
		}
		public string ActiveDirName
		{
			get
			{
				return ActiveDirection.Name;
			}
		}
		public string ActiveTplId
		{
			get
			{
				// Template id and name are the same string here.
				return ActiveTplName;
			}
			set
			{
				ActiveDirection.ActiveTemplate = value;
			}
		}
		public string ActiveTplName
		{
			get
			{
				string tpl = ActiveDirection.ActiveTemplate;
				// With no active template, the direction's first template is made active, so
				// reading this property can change the document.
				if (null == tpl || "" == tpl)
					ActiveDirection.ActiveTemplate = ActiveDirection.Templates.get_Template(0).Name;
				return ActiveDirection.ActiveTemplate;
			}
		}
		#endregion

		#region Что, куда, в какую ячейку запихивать
		/// <summary>
		/// Fills a two-column list with details of one translated range: group 0 holds the
		/// fragments and the range type, group 1 extra details. Properties are probed in a fixed
		/// order (unknown word, reserved word, variants, dictionary number, memory), and the first
		/// one present decides the rest. A null range leaves the list empty with no groups.
		/// </summary>
		public void ShowRangeProps(System.Windows.Forms.ListView lvRanges, string sSrc, String sTrd, PRMRANGELib.IPromtRange range)
		{
			lvRanges.BeginUpdate();
			lvRanges.Items.Clear();
			lvRanges.Groups.Clear();
			try
			{
				if (null == range)
				{
					return;
				}
				lvRanges.Groups.Add("Props", Properties.Resources.Fragment);
				lvRanges.Groups.Add("AdvProps", Properties.Resources.AdvInfo);
				// The source fragment is shown only if its start lies inside sSrc; otherwise it is
				// shown as empty.
				if (range.OriginStart >= 0 && range.OriginStart < sSrc.Length)
				{
					sSrc = sSrc.Substring(range.OriginStart, range.OriginLength);
				}
				else
				{
					sSrc = "";
				}
				sTrd = sTrd.Substring(range.Start, range.Length);
				ListViewItem item;
				object prop = null;
				string Name;
				short DictNo, i;
				string strKey, strValue;
				short varDict;

				item = new ListViewItem(new string[]{
					Properties.Resources.InSrc, sSrc});
				item.Group = lvRanges.Groups[0];
				lvRanges.Items.Add(item);
				item = new ListViewItem(new string[]{
					Properties.Resources.InTrd, sTrd});
				item.Group = lvRanges.Groups[0];
				lvRanges.Items.Add(item);
				if (GetRangeProp(range, "UNKNOWN_WORD", ref prop))
				{
					item = new ListViewItem(new string[]{
						Properties.Resources.Type, Properties.Resources.UnkWord});
					item.Group = lvRanges.Groups[0];
					lvRanges.Items.Add(item);
				}
				else if (GetRangeProp(range, "RESERVED_WORD", ref prop))
				{
					item = new ListViewItem(new string[]{
						Properties.Resources.Type, Properties.Resources.WwtWord});
					item.Group = lvRanges.Groups[0];
					lvRanges.Items.Add(item);

					// For a reserved word, the property value is an index into the direction's
					// semantics.
					Name = ActiveDirection.Semantics.get_Name((short)prop);
					item = new ListViewItem(new string[]{
						Properties.Resources.Semantic, Name});
					item.Group = lvRanges.Groups[1];
					lvRanges.Items.Add(item);

					if (GetRangeProp(range, "RW_TRANSLIT", ref prop))
					{
						item = new ListViewItem(new string[]{
							Properties.Resources.Translit, prop.ToString()});
						item.Group = lvRanges.Groups[1];
						lvRanges.Items.Add(item);
					}
				}
				else if (GetRangeProp(range, "VARIANTS", ref prop))
				{
					item = new ListViewItem(new string[]{
						Properties.Resources.Type, Properties.Resources.FromDict});
					item.Group = lvRanges.Groups[0];
					lvRanges.Items.Add(item);
					// VAR_COUNT n leads to keys VAR_DICT1 with VAR_TR1 up to VAR_DICTn with
					// VAR_TRn. A dictionary value above -2 shows that dictionary's title;
					// otherwise the synthesis caption stays. A row is added only if its VAR_TR key
					// exists.
					if (GetRangeProp(range, "VAR_COUNT", ref prop))
					{
						short varCount = (short)prop;
						lvRanges.Groups[1].Header = Properties.Resources.ActiveTrd;
						for (i = 1; i <= varCount; ++i)
						{
							strKey = "VAR_DICT" + i.ToString();
							strValue = Properties.Resources.Sintez;
							if (GetRangeProp(range, strKey, ref prop))
							{
								varDict = (short)prop;
								if (-2 < varDict)
								{
									strValue = GetDictTitle(varDict);
								}
							}
							strKey = "VAR_TR" + i.ToString();
							if (GetRangeProp(range, strKey, ref prop))
							{
								item = new ListViewItem(new string[] {
									(string)prop, strValue});
								item.Group = lvRanges.Groups[1];
								lvRanges.Items.Add(item);
							}
						}
					}
				}
				else if (GetRangeProp(range, "DICT_NUMBER", ref prop))
				{
					// -4 marks a number, -3 synthesis and -2 an unknown word. Any other value is a
					// dictionary index that gets name and type rows in group 1 and a
					// from-dictionary type row in group 0.
					DictNo = (short)prop;
					if (-4 == DictNo)
					{
						item = new ListViewItem(new string[]{
							Properties.Resources.Type, Properties.Resources.Number});
					}
					else if (DictNo == -3)
					{
						item = new ListViewItem(new string[]{
							Properties.Resources.Type, Properties.Resources.Sintez});
					}
					else if (DictNo == -2)
					{
						item = new ListViewItem(new string[]{
							Properties.Resources.Type, Properties.Resources.UnkWord});
					}
					else
					{
						item = new ListViewItem(new string[]{
							Properties.Resources.Name, GetDictTitle(DictNo)});
						item.Group = lvRanges.Groups[1];
						lvRanges.Items.Add(item);
						item.Group.Header = Properties.Resources.Dict;
						item = new ListViewItem(new string[]{
							Properties.Resources.Type, GetDictType(DictNo)});
						item.Group = lvRanges.Groups[1];
						lvRanges.Items.Add(item);
						item.Group.Header = Properties.Resources.Dict;
						item = new ListViewItem(new string[]{
							Properties.Resources.Type, Properties.Resources.FromDict});
					}
					// Adds the type row chosen by any branch above.
					item.Group = lvRanges.Groups[0];
					lvRanges.Items.Add(item);
				}
				else if (GetRangeProp(range, "RANGEPROP_PTD_MEMORY", ref prop))
				{

					item = new ListViewItem(new string[]{
						Properties.Resources.Type, Properties.Resources.FromTm});
					item.Group = lvRanges.Groups[0];
					lvRanges.Items.Add(item);
					// The memory value itself is the key passed to GetTmTitle; a match percentage
					// is added only if present.
					lvRanges.Groups[1].Header = Properties.Resources.Tm;
					item = new ListViewItem(new string[]{
						Properties.Resources.BazaTm, GetTmTitle(prop)});
					item.Group = lvRanges.Groups[1];
					lvRanges.Items.Add(item);
					if (GetRangeProp(range, "RANGEPROP_PTD_MATCH", ref prop))
					{
						item = new ListViewItem(new string[]{
							Properties.Resources.Percent, prop.ToString()});
						item.Group = lvRanges.Groups[1];
						lvRanges.Items.Add(item);
					}
				}
			}
			finally
			{
				// Runs even after the early return. A width of -2 sizes each column to fit both
				// header and contents.
				lvRanges.Columns[0].Width = -2;
				lvRanges.Columns[1].Width = -2;
				lvRanges.EndUpdate();
			}
		}
		#endregion

		#region Speech, Copy etc
		public virtual void OnSpeak()
		{
			// Selections shorter than two characters are refused. Any failure in either speech
			// backend shows the no-speech message.
			string text = GetRawSelectedText();
			if (null == text || text.Length < 2)
			{
				Addin.MessageBox(Properties.Resources.MsgNoTextSpeak);
				return;
			}
			try
			{
				if (Addin.TheAddin.UseAgent)
				{
					IPrmAgent Agent = Addin.TheAddin.Agent;
					if (null == Agent)
						return;
					try
					{
						// Speech still running is stopped first, and errors from stopping are
						// ignored.
						if (0 != Agent.IsSpeaking)
						{
							Agent.Stop(Addin.Missing);
						}
					}
					catch
					{
					}
					Application.DoEvents();
					// The foreground window is disabled while the agent speaks and re-enabled in
					// finally, even if speaking fails.
					IntPtr win = WinAPI.GetForegroundWindow();
					WinAPI.EnableWindow(win, false);
					try
					{
						// Speech language is the source language of the active direction.
						Agent.LoadSpeechParams(Utils.GetSourceLID(ActiveDirId));
						Agent.Show(0, 0);
						Agent.Speak(Utils.GetSourceLID(ActiveDirId), text, 0, Addin.Missing);
						Agent.Hide(0, 1);
					}
					finally
					{
						WinAPI.EnableWindow(win, true);
					}
				}
				else
				{
					TextToSpeech tts = PromtTTS;
					if (null == tts)
						return;
					try
					{
						((IPromt5TextToSpeech)tts).Stop();
					}
					catch
					{
					}
					Application.DoEvents();
					// Clearing the cache makes PromtTTS create a new engine after the old one was
					// stopped.
					theTts = null;
					tts = PromtTTS;
					((IPromt5TextToSpeech)tts).Speak((short)Utils.GetSourceLID(ActiveDirId), text, Addin.Missing, Addin.Missing);
				}
			}
			catch
			{
				Addin.MessageBox(Properties.Resources.MsgNoSpeak);
			}
		}
		TextToSpeech PromtTTS
		{
			get
			{
				// A null result is not cached, so the next read tries again.
				if (null == theTts)
				{
					theTts = Addin.TheAddin.NewPromtTTS;
				}
				return theTts;
			}
		}
		#endregion

		#region Support Tmp file
		/// <summary>
		/// Only recorded names are deleted. The existence check is needed because a name is
		/// recorded when its property is read, even if no file was ever written.
		/// </summary>
		private void DeleteTmpFiles()
		{
			foreach (string tmpFile in tmpFiles)
			{
				if (File.Exists(tmpFile))
				{
					File.Delete(tmpFile);
				}
			}
		}
		string fileName;
		System.Collections.Specialized.StringCollection tmpFiles;
		/// <summary>
		/// Adds the extension to the base name and records each name once, so repeated reads add no
		/// duplicates.
		/// </summary>
		protected string GetFileName(string ext)
		{
			string result = fileName + ext;
			if (!tmpFiles.Contains(result))
				tmpFiles.Add(result);
			return result;
		}
		#endregion

		#region Support Properties (range)
		/// <summary>
		/// Returns true only when the property value is not Missing.Value. Any exception counts as
		/// absent and sets prop to Missing.Value, so callers can simply branch on the result.
		/// </summary>
		private static bool GetRangeProp(PRMRANGELib.IPromtRange range, string propName, ref object prop)
		{
			try
			{
				prop = range.get_Property(propName);
				return System.Reflection.Missing.Value != prop;
			}
			catch
			{
				prop = System.Reflection.Missing.Value;
				return false;
			}
		}
		#endregion
	}
}
