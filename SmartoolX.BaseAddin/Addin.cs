/*
 * Hosts a single add-in instance that links an Office ribbon to a translation engine reached
 * through COM. The constructor registers the instance in a static field and builds the ribbon.
 * StartAddin then obtains a logon object, initialises it with the foreground window and client
 * name, forces Directions to load, and in local mode creates a service window. Workers are kept in
 * a hashtable keyed by ribbon control context and are closed together by Shutdown, OnDisable and
 * DisableToolBar. IsLocal decides whether documents, directions, analyzers and smart folders are
 * set up directly or through the logon.
 */
#region Using Directives

using System;
using System.Collections;
using System.IO;
using Microsoft.Win32;
using System.Security.Principal;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;
using Interop.ABOUTLib;
using Interop.PROMTTTS;
using FenteTia;
using Interop.SMARTFLDLib;
using Interop.PROMTAOTLib;
using Interop.PRMAGENTCTLLib;
using Interop.PROMTVER;
using SmartoolX.BaseAddin.Properties;
using PRMPROXYLib;
#endregion

namespace SmartoolX.BaseAddin
{
  /// <summary>
  /// Factory hook used by GetOrCreateWorker: it receives a ribbon control's Context and returns the
  /// Worker to store for it.
  /// </summary>
  public delegate Worker CreateWorkerEventHandler( object context );

	public class Addin
	{
		/// <summary>
		/// StartAddin adds handlers to this multicast field; when several are attached,
		/// GetOrCreateWorker only gets the last handler's return value.
		/// </summary>
		public CreateWorkerEventHandler createWorkerEvent;
    
    protected virtual string ClientName { get { return clientName; } }

		//business logics

    #region public

    public Addin(GetCustomUIEventHandler getCustomUIEvent)
		{
			// TheAddin exposes the instance statically, so a second construction throws before any
			// state is changed.
			if( addin != null )
			  throw new Exception( "TheAddin already exist." );

			// Resource strings follow the language id from PrmtLangID, or its fallback when the
			// registry read fails.
			Resources.Culture = new CultureInfo( PrmtLangID );

			addin = this;

			ribbon =					new Ribbon();
			if( getCustomUIEvent != null )
        ribbon.getCustomUIEvent += getCustomUIEvent;

		}

		/// <summary>
		/// The client and registry names must be set before the common start, because logon
		/// initialisation and GetMainAppData read them.
		/// </summary>
		public void StartAddin(CreateWorkerEventHandler createWorkerEvent, string clnt, string hlp, string regname)
		{
			clientName = clnt;
			helpName = hlp;
      regName = regname;

			StartAddin( createWorkerEvent );
		}

    public void StartAddin(CreateWorkerEventHandler createWorkerEvent, string regname)
    {
      regName = regname;
      StartAddin(createWorkerEvent);
    }
    
    public void StartAddin(CreateWorkerEventHandler createWorkerEvent)
    {
			// Once a start succeeds, later calls do nothing; a failed start leaves isStarted
			// false, so the start can be retried.
			if( isStarted ) return;

      LogWriter.WriteLogMsg("Start Addin");

      // The logon exposed by the proxy class is tried first. If that throws, a directly created
      // logon is tried; if both fail, logon stays null and IsLocal reports true.
      try
      {
        exeLogon = new PRMPROXYLib.Promt5LogonExClass();
        logon = ((IPromt5LogonEx2)exeLogon).Logon as IPromt8Logon;
      }
      catch 
      { 
        LogWriter.WriteLogMsg("exeLogon is null");
        try
        {
          logon = new Promt5LogonClass();
        }
        catch
        {
          logon = null;
        }
      }

      // The boolean result decides below whether a server name is passed and whether the logon
      // level is raised during initialisation.
      bool getMainData = MainAppBridge.MainAppBridge.GetMainAppData(regName, ref this.mainAppData);

			if( logon != null )
			{
        LogWriter.WriteLogMsg("logon not null");

				try
				{
					// The foreground window is passed only if it belongs to this process; a window
					// owned by another process gives intPtrHW 0.
					IntPtr windowHandle = WinAPI.GetForegroundWindow();
          int intPtrHW = windowHandle.ToInt32();
          
					if (0 != intPtrHW)
					{
						UInt32 Pid = 0;
						WinAPI.GetWindowThreadProcessId(windowHandle, out Pid);
            if (Pid != WinAPI.GetCurrentProcessId())
              intPtrHW = 0;
					}

          string strServer = "";
          if (getMainData && this.mainAppData != null && this.mainAppData.strServer != null)
            strServer = this.mainAppData.strServer;

          // Level is saved, set to 8 while initialising when main app data was found, and restored
          // only after a successful Initialize2.
          int Level = logon.Level;
          if (getMainData)
            logon.Level = 8;

          // An empty server string becomes Missing, so the COM call sees an omitted optional
          // argument.
          int ret = logon.Initialize2(intPtrHW, ClientName, "" == strServer ? Missing : strServer, Missing, Missing);

          // A zero return counts as failure; the generic catch below then drops the logon and
          // rethrows.
          if (0 == ret)
          {
            LogWriter.WriteLogMsg("logon.Initialize2", "0");
            throw(new System.Exception("Logon Initialize2 failed."));
          }
          LogWriter.WriteLogMsg("logon.Initialize2", ret.ToString());

          logon.Level = Level;

          getMainData = false;
        }
				catch( COMException e )
				{
          LogWriter.WriteExceptionMsg("Logon init", e);
					logon = null;
          exeLogon = null;
					InitErrorNet(e.ErrorCode);
					System.GC.Collect();
					throw e;
				}
				catch( Exception e )
				{
          LogWriter.WriteLogMsg("Ex");
          LogWriter.WriteExceptionMsg("Logon init", e);
					logon = null;
          exeLogon = null;
          System.GC.Collect();
					throw e;
				}
			}

			// Reading Directions triggers its lazy creation, so the engine is initialised here. A
			// null result aborts startup after the getter has already tried to report the error.
			if( Directions == null )
				throw new Exception( "Create Directions failed." );
			
			try
			{
				if (IsLocal)
				{
					wndService = new ServiceWnd();
					if (!wndService.Create(ClientName))
					{
						wndService = null;
						throw new Exception("ServiceWnd create failed.");
					}
				}
			}
			catch (COMException e)
			{
        LogWriter.WriteExceptionMsg("IsLocal", e);
				InitErrorNet(e.ErrorCode);
				throw e;
			}
			catch (Exception e)
			{
        LogWriter.WriteExceptionMsg("IsLocal", e);
				// Non-COM failures carry no HRESULT, so a fixed code is reported instead.
				InitErrorNet(2147549183L);
				throw e;
			}

      // The handler is attached only after every earlier step succeeded, so a failed attempt never
      // attaches it.
      if (null != createWorkerEvent) 
        this.createWorkerEvent += createWorkerEvent;

      LogWriter.WriteLogMsg("Addin started OK");
			isStarted = true;
    }

		/// <summary>
		/// Saves settings and closes each worker. Entries stay in the table, and exceptions from
		/// Close are swallowed so one failing worker does not stop the rest.
		/// </summary>
		public void Shutdown()
		{
			if (wndService != null)
				wndService.Destroy();

			isStarted = false;
      this.agents = null;
      Settings.Default.Save();
      if (this.workers.Count > 0)
      {
        // Entries are first copied into an array, so changes to the hashtable during Close cannot
        // break the enumeration.
        object[] keys = new object[this.workers.Count];
        this.workers.CopyTo(keys, 0);
        foreach (DictionaryEntry dictionaryEntry in keys)
        {
          try
          {
            (dictionaryEntry.Value as Worker).Close();
          }
          catch { }
        }
      }
    }
    
    /// <summary>
    /// The entry is removed before Close, so the table no longer holds the worker even if Close
    /// throws.
    /// </summary>
    public void RemoveWorker(object context)
    {
      if (this.workers.Contains(context))
      {
        Worker worker = this.workers[context] as Worker;
        this.workers.Remove(context);
        worker.Close();
      }
    }

		#endregion

		#region internal
    
    //ribbon
    public Ribbon TheRibbon
    {
      get { return this.ribbon; }
    }

		public virtual void OnHelp()
		{
			System.Windows.Forms.Help.ShowHelp( null, helpName );
		}

    //settings
    public int SaveDocTopic
    {
      // These settings pass straight through to application settings and are written out by the
      // Save call in Shutdown.
      get { return Settings.Default.SaveDocTopic; }
      set { Settings.Default.SaveDocTopic = value; }
    }
    public int UserSkill
    {
      get { return Settings.Default.UserSkill; }
      set { Settings.Default.UserSkill = value; }
    }
    public bool UseAgent
    {
      get { return Settings.Default.UseAgent; }
      set { Settings.Default.UseAgent = value; }
    }
    public bool UseSF
    {
      get { return Settings.Default.UseSF; }
      set { Settings.Default.UseSF = value; }
    }

    public bool AutoTpl
    {
      get { return Settings.Default.AutoTpl; }
      set { Settings.Default.AutoTpl = value; }
    }
    
    //AOT
	public tagTEMPLANALYZERTYPE AotId
    {
      // Fixed to the semi-automatic analyzer, so the TEMPLANALYZER_NONE branch in GetAotAnalyzer
      // is not taken.
      get { return tagTEMPLANALYZERTYPE.TEMPLANALYZER_SEMIAUTOMATIC; }
    }
    
    public Hashtable Workers { get { return this.workers; } }
    
    //TTS
    public TextToSpeech NewPromtTTS
    {
      get
      {
        // Builds a new engine on every read and returns null on failure, so IsSpeechExists creates
        // and discards one instance just to test availability.
        try
        {
          TextToSpeech tts = new TextToSpeech();
          tts.Initialize("OFFICE2K", 2147483649, "SOFTWARE\\PROject MT\\PRMT9\\SmarTool8\\TTS");
          return tts;
        }
        catch (System.Exception e)
        {
          LogWriter.WriteExceptionMsg("NewPromtTTS", e);
          return null;
        }
      }
    }

    public bool IsSpeechExists
    {
      get
      {
        return null != this.NewPromtTTS;
      }
    }

    //MT / AOT
    IPromt5TemplateAnalyzerProvider AotProvider
    {
      get
      {
        if (aotProvider == null)
          aotProvider = new Promt5TemplateAnalyzerProviderClass();

        return aotProvider;
      }
    }
    public IPromt5TemplateAnalyzer GetAotAnalyzer( int DirId )
    {
      if (this.AotId == tagTEMPLANALYZERTYPE.TEMPLANALYZER_NONE)
				return null;

			if (AotProvider == null)
        return null;

      // A nonzero result means available. The analyzer is then initialised by client name in local
      // mode or through the logon otherwise; null is returned when it is unavailable.
      if (AotProvider.IsAnalyzerAvailable(this.AotId) != 0)
			{
        IPromt5TemplateAnalyzer iTemplAnalyzer = AotProvider.GetAnalyzer(this.AotId);

				if (this.IsLocal)
					iTemplAnalyzer.Initialize(this.ClientName, DirId);
				else
					iTemplAnalyzer.Initialize2(this.ClientName, logon, DirId);

        return iTemplAnalyzer;
      }

			return null;
    }
    
    //MT / SmartFolders
    public PromtSmartFolders SmartFolders
    {
      get 
      {
        if (smartFolders == null)
          smartFolders = new PromtSmartFoldersClass();

        return smartFolders; 
      }
    }
    public void DlgEditSmartFolders()
    {
      if( SmartFolders != null )
      {
				if( IsLocal )
					SmartFolders.DlgEditFolders();
				else
					SmartFolders.DlgEditFolders2(logon);
      }
    }

		public bool IsAotAvailable(tagTEMPLANALYZERTYPE aotId)
		{
			if (AotProvider == null)
				return false;

			return 0 != AotProvider.IsAnalyzerAvailable(aotId);
		}

		public bool IsSFAvailable
		{
			get
			{
				return null != SmartFolders;
			}
		}

    public bool IsSemiAotAvailable
		{
			get
			{
				return this.IsAotAvailable(tagTEMPLANALYZERTYPE.TEMPLANALYZER_SEMIAUTOMATIC);
      }
    }

    public bool IsSFAotAvailable
    {
      get
      {
        if (this.AotProvider == null)
          return false;

        return this.IsAotAvailable(tagTEMPLANALYZERTYPE.TEMPLANALYZER_SFREGRULES);
      }
    }

    public bool IsAutoAotAvailable
    {
      get
      {
        if (this.AotProvider == null)
          return false;

        return this.IsAotAvailable(tagTEMPLANALYZERTYPE.TEMPLANALYZER_AUTOMATIC);
      }
    }

		//MT / Engine
    public FenteTia.IPromtCtlDocument CreateCtlDocument()
		{
      FenteTia.IPromtCtlDocument iCtlDocument = null;

			// In local mode a document is created and initialised with the client name; otherwise
			// the logon supplies one, with its active direction index reset to 0.
			if (IsLocal)
			{
        iCtlDocument = new PromtCtlDocumentClass();
				iCtlDocument.Initialize(this.ClientName, (short)0, Type.Missing);
			}
			else
			{
				iCtlDocument = logon.GetPromtCtlDocument() as FenteTia.IPromtCtlDocument;
				iCtlDocument.ActiveDirIndex = 0;
			}

			return iCtlDocument;
		}

    //FOR MessageBox Parent at IDE
    public static void MessageBoxNoTextTranslate()
    {
      MessageBox(Resources.MsgNoTextTranslate);
    }
    public static void MessageBox(string Message)
    {
      MessageBox(Message, Resources.Title);
    }
    public static void MessageBox(string Message, string Title)
    {
          System.Windows.Forms.MessageBox.Show(new MainWnd(), Message, Title);
    }

    /// <summary>
    /// Returns the cached worker for the Context, or builds one through createWorkerEvent or the
    /// default constructor. The new worker is stored only if that same object is not already a
    /// value, so a factory that returns a shared worker keeps a single entry.
    /// </summary>
    internal Worker GetOrCreateWorker(Microsoft.Office.Core.IRibbonControl control)
    {
      if (workers.Contains(control.Context))
        return this.workers[control.Context] as Worker;

      Worker worker = null;
      if (createWorkerEvent != null)
        worker = createWorkerEvent.Invoke(control.Context);
      else
        worker = new Worker(control.Context);
        
      if (!workers.ContainsValue(worker))
        workers.Add(control.Context, worker);
      return worker;
    }


    internal static Addin TheAddin
		{
			get { return addin; }
		}

    internal FenteTia.IPromtCtlDirections Directions
		{
			get {
        // The directions object is cached only after a zero status. Each failure leaves dirs null,
        // so the next read retries and reports again.
        if (dirs != null)
          return dirs;

        LogWriter.WriteLogMsg("get_Directions started");
        IPromtAbout7 iPromtAbout = null;
        
        try
        {
          iPromtAbout = (IPromtAbout7)new PromtAboutClass();
          iPromtAbout.SetMsgBoxOwner(3, 0);
        }
        catch (Exception e)
        {
          LogWriter.WriteExceptionMsg("About error", e);
          return null;
        }

        long ret = 0;

				try
				{
					if (IsLocal)
					{
            LogWriter.WriteLogMsg("IsLocal");
            dirs = new FenteTia.PromtCtlDirectionsClass();
            ret = (dirs as IPromtCtlDirections5).Initialize2(this.ClientName, Missing);
					}
					else
					{
            int hr = 0;
            // In remote mode the logon reports its status through hr; in both branches 0 means
            // success.
            dirs = logon.GetPromtCtlDirections2(ref hr) as FenteTia.IPromtCtlDirections;
            ret = hr;
					}

					if (0 == ret)
          {
						LogWriter.WriteLogMsg("get_Directions: Ok");
            return dirs;
          }
					dirs = null;
				}
				catch( COMException e )
				{
          LogWriter.WriteExceptionMsg("get_Directions", e);
					dirs = null;
					ret = e.ErrorCode;
				}
				catch( Exception e )
				{
          LogWriter.WriteExceptionMsg("get_Directions", e);
					dirs = null;
          ret = 2147549183L;
				}

        // Errors go to the trial dialog first. If it returns false, a local or network error box
        // is shown depending on mode, and exceptions here are ignored.
        LogWriter.WriteLogMsg("get_Directions error", ret);
        
        try
        {
					if (!iPromtAbout.TrialModalDlg2((int)ret, Resources.Title))
					{
						if (IsLocal)
						{
							iPromtAbout.ErrorMsgBox((int)ret, Resources.Title, Type.Missing);
						}
						else
						{
							iPromtAbout.InitErrorNet((int)ret, Resources.Title);
						}
					}
        }
        catch 
        { }

        return dirs;
      }
		}

    public IPrmAgent Agent
    {
      get
      {
        short AgentID = 0;

        try
        {
          // The agent collection is created once and reused; any failure returns null instead of
          // throwing, and Shutdown clears it so it is rebuilt on next use. It is kept only once
          // it has started, so a failed start is tried again on the next read.
          if (agents == null)
          {
            PrmAgents created = new PrmAgentsClass();
            created.Initialize(2147483649, Rs.PRMT9TTS);
            created.Add(PrmtAgentID.ProKey, ref AgentID);
            agents = created;
          }

          return (IPrmAgent)agents.get_Agent(PrmtAgentID.ProKey);
        }
        catch
        {
          return null;
        }
      }
    }

    internal PrmAgents Agents
    {
      get { return this.agents; }
    }

    public bool IsLocal
		{
			get 
			{
				if( logon == null )
					return true;

				return logon.IsLocal();
			}
		}

    /// <summary>
    /// Shows the network error dialog for an HRESULT; any failure inside is swallowed, so this
    /// method never throws.
    /// </summary>
    public void InitErrorNet(long hr)
    {
      try
      {
        IPromtAbout3 iPromtAbout = new PromtAboutClass();
        iPromtAbout.InitErrorNet((int)hr, Resources.Title);
      }
      catch
      { }
    }

    /// <summary>
    /// Unlike DisableToolBar, this does not set isProtectedFailed, so IsDisabled stays unaffected.
    /// </summary>
    public void OnDisable( string ErrorString )
    {
      ribbon.Invalidate();

      MessageBox(ErrorString);

      if (this.workers.Count > 0)
      {
        object[] keys = new object[this.workers.Count];
        this.workers.CopyTo(keys, 0);
        foreach (DictionaryEntry dictionaryEntry in keys)
        {
          try
          {
            (dictionaryEntry.Value as Worker).Close();
          }
          catch { }
        }
      }
    }
    public void DisableToolBar(object state)
    {
      // Nothing in this class clears this flag, so IsDisabled stays true afterwards.
      this.isProtectedFailed = true;
      ribbon.Invalidate();

      if (this.workers.Count > 0)
      {
        object[] keys = new object[this.workers.Count];
        this.workers.CopyTo(keys, 0);
        foreach (DictionaryEntry dictionaryEntry in keys)
        {
          try
          {
            (dictionaryEntry.Value as Worker).Close();
          }
          catch { }
        }
      }
    }
    public bool IsDisabled
    {
      get
      {
        // A failed protection check comes first. After that the service window, which exists only
        // in local mode, decides; without it the add-in counts as enabled.
        if (this.isProtectedFailed)
          return true;

				if( wndService == null )
					return false;

				return wndService.IsDisabled;
			}
    }

		public bool IsStarted
		{
			get { return isStarted; }
		}

		public static int PrmtLangID
		{
			get 
			{
				try
				{
					WindowsIdentity.GetCurrent().Name.ToString();
					
          RegistryKey regKey;
					// A missing key or value, or a value that is not an int, falls through to the
					// default of 1049.
					using (regKey = Registry.LocalMachine.OpenSubKey("Software\\PROject MT\\PRMT9", false))
						if (null != regKey)
							return (int)regKey.GetValue("PrmtLangID");
				}
				catch {}
				
				return 1049;
			}
		}

    #endregion

    #region private

    //mainApp
    public MainAppBridge.MainAppBridgeData mainAppData;
    
    //TheAddin
    private static Addin addin = null;
    
    //string
    private string clientName = "OFFICE2K";
    private string helpName = "smartoolx.chm";
    public string regName = "";

		private ServiceWnd wndService = null;
    private bool isStarted = false;
    private bool isProtectedFailed = false;
    
    //Promt5LogonExClass
    private PRMPROXYLib.Promt5LogonEx exeLogon;    
    //IPromt8Logon
    private IPromt8Logon logon = null;

    //Hashtable workers
    private Hashtable workers = new Hashtable();

    //Ribbon
    private Ribbon ribbon;

    //engine
    private FenteTia.IPromtCtlDirections dirs = null;

    //AOT
    IPromt5TemplateAnalyzerProvider aotProvider = null;

    //TTS
    PrmAgents agents = null;

    /// <summary>
    /// Shared value for omitted optional COM arguments.
    /// </summary>
    internal static object Missing = Type.Missing;
    
    PromtSmartFolders smartFolders = null;

    #endregion

  }
}
