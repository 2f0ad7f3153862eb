/*
 * Declares as COM interop interfaces the engine objects the add-in drives. A document is
 * initialized for a client and a direction index. The collection of directions gives ids, names
 * and template lists by position. The active direction offers its templates, dictionaries,
 * semantics, unknown words and dialogs, and the text ranges carry what translation reads and
 * fills. A caller starts at a document, goes to Direction or Directions, and from there to
 * templates or dictionaries through the get_ methods. Later members sit on separate numbered
 * interfaces; casting an object to one queries it for that interface's id, and an object lacking
 * it fails the cast.
 */
using System;
using System.Runtime.InteropServices;

namespace FenteTia
{
    /// <summary>
    /// The engine's document, direction and template interfaces, with the members the add-in
    /// calls. Values that read by position are methods named get_X, as the engine's callers write
    /// them; the ids are this project's own.
    /// </summary>
    [ComImport, Guid("4F732DAD-BF5B-4AF0-8845-C3BFB6A3EBD6"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPromtCtlDocument
    {
        /// <summary>
        /// Client crosses as a BSTR and DirIndex as a 16-bit value, so no index above 32767 can be
        /// passed; Reserved is an optional VARIANT that callers may leave out.
        /// </summary>
        [DispId(1)]
        void Initialize([In, MarshalAs(UnmanagedType.BStr)] string Client, [In] short DirIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Reserved);
        /// <summary>
        /// This property has only a setter, so the active direction can be chosen by index here but
        /// is read back through ActiveDirID or Direction.
        /// </summary>
        [DispId(2)]
        short ActiveDirIndex
        {
            [DispId(2)]
            [param: In]
            set;
        }
        /// <summary>
        /// The id is an int while the index above is a short; the same DispId on the property and
        /// on each accessor names one dispatch member, read through get and written through set.
        /// </summary>
        [DispId(3)]
        int ActiveDirID
        {
            [DispId(3)]
            get;
            [DispId(3)]
            [param: In]
            set;
        }
        /// <summary>
        /// The getter hands back an interface pointer to one direction, the way to its templates,
        /// dictionaries and dialogs.
        /// </summary>
        [DispId(4)]
        IPromtCtlDirection Direction
        {
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Count gives the number of directions, and get_DirID, get_DirName and get_Templates each
        /// take a short position into that list.
        /// </summary>
        [DispId(5)]
        IPromtCtlDirections Directions
        {
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// DlgEditTopic opens on the tab given in Part and hands back the tab it was left on.
    /// </summary>
    [ComImport, Guid("D197FBB1-9E7A-4F47-9629-1EE3F7AA81FC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPromtCtlDocument5
    {
        /// <summary>
        /// Part is marshalled both in and out, so the caller's variable is overwritten with the
        /// value the dialog leaves.
        /// </summary>
        [DispId(21)]
        void DlgEditTopic([In, Out] ref int Part);
        /// <summary>
        /// Both template-saving members take a direction id as an int, not a short position.
        /// </summary>
        [DispId(22)]
        void DlgSaveAsTemplate([In] int DirID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Reserved);
        [DispId(23)]
        void SaveAsTemplate([In] int DirID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Reserved);
    }

    /// <summary>
    /// Count is a short, so the positions the get_ methods take stay within the same 16-bit range.
    /// </summary>
    [ComImport, Guid("7E9134BA-1515-47F9-8EB3-0DFCD9028AEA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPromtCtlDirections
    {
        [DispId(1)]
        short Count
        {
            [DispId(1)]
            get;
        }
        [DispId(2)]
        int get_DirID([In] short Index);
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DirName([In] short Index);
        /// <summary>
        /// get_Templates returns the same IPromtTemplates type that IPromtCtlDirection.Templates
        /// returns, here for any direction chosen by position.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPromtTemplates get_Templates([In] short Index);
    }

    /// <summary>
    /// Initialize2 answers 0 on success, else the error code.
    /// </summary>
    [ComImport, Guid("61560D9E-F057-4BDB-8563-93CAFC7840AE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPromtCtlDirections5
    {
        /// <summary>
        /// The outcome comes back as the returned int, so the result has to be compared with 0
        /// before the directions are used.
        /// </summary>
        [DispId(21)]
        int Initialize2([In, MarshalAs(UnmanagedType.BStr)] string Client, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Reserved);
    }

    [ComImport, Guid("97C03439-78C8-4390-9130-B1FAB3427A8C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPromtCtlDirection
    {
        [DispId(1)]
        string Name
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// The getter's result and the setter's value are both marshalled as BSTR, so a template is
        /// read and chosen by a string.
        /// </summary>
        [DispId(2)]
        string ActiveTemplate
        {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(2)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(3)]
        IPromtTemplates Templates
        {
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(4)]
        IPromtDictionaries Dictionaries
        {
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(5)]
        IPromtSemantics Semantics
        {
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(6)]
        IPromtUnkWords UnkWords
        {
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// UserSkill can be set but not read; tagUSERSKILL has no named members, so any value other
        /// than 0 has to come from a cast of an int.
        /// </summary>
        [DispId(7)]
        tagUSERSKILL UserSkill
        {
            [DispId(7)]
            [param: In]
            set;
        }
        /// <summary>
        /// Each dialog takes optional VARIANT reserved arguments that callers may omit; DlgAddWWT
        /// also takes the word as a BSTR.
        /// </summary>
        [DispId(8)]
        void DlgEditUnkWords([In, Optional, MarshalAs(UnmanagedType.Struct)] object Reserved);
        [DispId(9)]
        void DlgAddWWT([In, MarshalAs(UnmanagedType.BStr)] string Word, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Reserved1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Reserved2);
    }

    /// <summary>
    /// Translate2 translates the text of Source into Target, one range per translated piece.
    /// </summary>
    [ComImport, Guid("106F1758-4CDA-416A-8D6C-9AB90C954CF4"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPromtCtlDirection2
    {
        /// <summary>
        /// Source and Target go in as interface pointers; since IPromtRanges offers Clear and Text,
        /// a caller sets Source.Text, calls Translate2 and then reads Target.Text.
        /// </summary>
        [DispId(21)]
        void Translate2([In, MarshalAs(UnmanagedType.Interface)] IPromtRanges Source, [In, MarshalAs(UnmanagedType.Interface)] IPromtRanges Target, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Reserved);
    }

    [ComImport, Guid("6F92E3AE-D31A-490D-B759-4B798129B1E8"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPromtCtlDirection5
    {
        /// <summary>
        /// Mode is an int with no named constants; Word crosses as a BSTR.
        /// </summary>
        [DispId(51)]
        void DlgEditEntry2([In] int Mode, [In, MarshalAs(UnmanagedType.BStr)] string Word, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Reserved);
    }

    /// <summary>
    /// TemplateChanges counts the changes made to the active template since it was last saved.
    /// </summary>
    [ComImport, Guid("21033033-8A4A-4AB6-B114-44CFD3015306"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPromtCtlDirection7
    {
        /// <summary>
        /// A value of 0 means nothing changed since the last save, so comparing with 0 tells
        /// whether there is anything to save.
        /// </summary>
        [DispId(71)]
        int TemplateChanges
        {
            [DispId(71)]
            get;
        }
    }

    /// <summary>
    /// Count and the position that get_Template takes are both shorts; each IPromtTemplate gives
    /// only its Name.
    /// </summary>
    [ComImport, Guid("D8823A9C-CCD4-4E15-ADBA-949C8E3F13AB"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPromtTemplates
    {
        [DispId(1)]
        short Count
        {
            [DispId(1)]
            get;
        }
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPromtTemplate get_Template([In] short Index);
    }

    [ComImport, Guid("AEDA4FA6-7252-4B71-AA9E-35DEBA3BFE63"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPromtTemplate
    {
        [DispId(1)]
        string Name
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    [ComImport, Guid("2C21D10D-7513-48BE-B941-441094E7B3D5"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPromtDictionaries
    {
        /// <summary>
        /// get_Dictionary takes a short position and returns a dictionary whose Title and Type can
        /// be read.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPromtDictionary get_Dictionary([In] short Index);
    }

    [ComImport, Guid("9F4BB03F-37A2-4618-B8B7-E3A18700F14C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPromtDictionary
    {
        [DispId(1)]
        string Title
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// The engine returns the type as a number that maps onto the tagDICTTYPE names by value.
        /// </summary>
        [DispId(2)]
        tagDICTTYPE Type
        {
            [DispId(2)]
            get;
        }
    }

    [ComImport, Guid("C67D9A98-E458-4A3F-A194-FCD576B85104"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPromtSemantics
    {
        /// <summary>
        /// get_Name takes a short position and returns one semantic name as a BSTR.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Name([In] short Index);
    }

    [ComImport, Guid("332F7C82-FE4E-43B0-8151-B01D5856CAE4"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPromtUnkWords
    {
        /// <summary>
        /// RemoveAll takes and returns nothing, so a failure reported by the object surfaces as an
        /// exception from the call.
        /// </summary>
        [DispId(5)]
        void RemoveAll();
    }

    [ComImport, Guid("282705AB-87BD-47E1-9834-E8B2D9127ADE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPromtRanges
    {
        [DispId(1)]
        void Clear();
        /// <summary>
        /// Text is read and written as a BSTR, so a null string crosses as a null BSTR.
        /// </summary>
        [DispId(2)]
        string Text
        {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(2)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// Values arrive as numbers from IPromtDictionary.Type, so 0, 1 and 2 must keep these names.
    /// </summary>
    public enum tagDICTTYPE
    {
        tagDT_GENERAL = 0,
        tagDT_USER = 1,
        tagDT_SPECIAL = 2
    }

    /// <summary>
    /// The user's skill travels as a plain number, taken from the add-in's settings.
    /// </summary>
    public enum tagUSERSKILL
    {
    }
}
