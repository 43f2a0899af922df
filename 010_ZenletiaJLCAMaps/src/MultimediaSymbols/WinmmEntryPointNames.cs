/*
 * Holds a fixed table of string atoms whose text is a qualified name of the form prefix, dot,
 * member, such as "Winmm.waveOutOpen". Other code can then reuse one shared atom object rather
 * than building the same string again. The static constructor creates the atoms and stores them in
 * public static fields. Most names use the prefix "Winmm" and a few use "winmisc_Fields".
 * WinmmModule and WinmiscFieldsModule hold those two prefixes bare, with no dot. No method reads,
 * combines or checks the fields, so the class is a table of values and nothing more.
 */
using Atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.MultimediaSymbols
{
    /// <summary>
    /// All state lives in static fields. An instance has no fields of its own, so an object made
    /// with the public parameterless constructor offers nothing beyond what the static fields
    /// already give. Callers read the fields through the type name, and that read is what triggers
    /// the static constructor. The static constructor runs at most once, so every later reader gets
    /// the same atom reference.
    /// </summary>
    public class WinmmEntryPointNames
    {
        /// <summary>
        /// None of these fields has an initializer, so the only values they receive come from the
        /// static constructor below. They are public and not readonly. An assignment from any other
        /// code would therefore replace the atom for every reader from that point on, and code that
        /// had already copied the old reference would keep the old object. The field type is
        /// written out in full here. The constructor uses the Atoms alias for the same type, so the
        /// two spellings do not differ.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiOutGetId;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MciSendString;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioOpen;
        /// <summary>
        /// This field, like the other WinmiscFields fields, mixes the winmisc_Fields prefix into a
        /// list that is otherwise Winmm names. The member part of its text starts with an
        /// underscore and is all upper case, "_UPPER". The field name drops the underscore and
        /// recases the rest, so the text cannot be rebuilt from the field name by lowercasing its
        /// first letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinmiscFieldsUpper;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioClose;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveInClose;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutSetPitch;
        /// <summary>
        /// Field names are a PascalCase form of the member part, but the casing does not always
        /// follow the text. This field holds "Winmm.midiInGetID" while its name ends in "Id". Code
        /// that derives a name from a field name, or compares names without ignoring case, would
        /// not match the stored text. MidiOutGetId, WaveInGetId, WaveOutGetId and MixerGetId follow
        /// the same pattern.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiInGetId;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutGetDevCaps;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiStreamPause;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MixerMessage;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiOutOpen;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutBreakLoop;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveInAddBuffer;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioRename;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioSetBuffer;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveInGetId;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioSeek;
        /// <summary>
        /// SndPlaySound and PlaySound are separate entries with separate atoms. Their member parts
        /// differ in prefix and in the case of the first letter: "sndPlaySound" starts lower case,
        /// while "PlaySound" starts upper case. A lookup that lowercases the first letter of the
        /// member part would find the first and miss the second.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SndPlaySound;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiInStart;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutClose;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveInStart;
        /// <summary>
        /// The text is "winmisc_Fields._BLANK". Only the WinmiscFieldsModule field holds the bare
        /// prefix, so the prefix of every winmisc_Fields entry appears both here inside the
        /// qualified text and there on its own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinmiscFieldsBlank;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MixerClose;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveInGetNumDevs;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MixerOpen;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutReset;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeSetEvent;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuxSetVolume;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiOutMessage;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiDisconnect;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioCreateChunk;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioAdvance;
        /// <summary>
        /// The text ends in "FOURCC", all upper case, while the field name ends in "Fourcc". The
        /// same kind of recasing appears in MmioInstallIoProc, whose text is "mmioInstallIOProc".
        /// Anyone adding an entry should copy the member part exactly as the stored text needs it,
        /// not derive it from the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioStringToFourcc;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveInMessage;
        /// <summary>
        /// The member part "CloseDriver" starts with an upper-case letter, unlike most Winmm
        /// entries in this table. OpenDriver, DefDriverProc, SendDriverMessage, DrvGetModuleHandle,
        /// GetDriverModuleHandle and PlaySound are the same. The case of the first letter therefore
        /// varies within one prefix, and no single casing rule produces all the texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseDriver;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioAscend;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiInOpen;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutGetVolume;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveInGetDevCaps;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioDescend;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveInGetPosition;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiStreamPosition;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinmiscFieldsDigit;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeKillEvent;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuxGetDevCaps;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MciGetErrorString;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiOutSetVolume;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutGetPitch;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiInGetNumDevs;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiOutGetErrorText;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MixerGetNumDevs;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioFlush;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MciExecute;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutUnprepareHeader;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioGetInfo;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeGetSystemTime;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MixerGetLineInfo;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MciGetDeviceId;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuxGetNumDevs;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinmiscFieldsSpace;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinmiscFieldsControl;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiOutPrepareHeader;
        /// <summary>
        /// DrvGetModuleHandle and GetDriverModuleHandle are two fields with two different texts,
        /// "Winmm.DrvGetModuleHandle" and "Winmm.GetDriverModuleHandle". The class never links the
        /// two, and each gets its own atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrvGetModuleHandle;
        /// <summary>
        /// This is the longest recased name in the table. The text "mciGetDeviceIDFromElementID"
        /// has two "ID" runs, and the field name turns both into "Id". MciGetDeviceId, just above
        /// it in the constructor, has the same first part but is a separate atom with different
        /// text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MciGetDeviceIdFromElementId;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveInUnprepareHeader;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveInStop;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutGetNumDevs;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiOutLongMsg;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiInGetErrorText;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JoySetThreshold;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JoyGetPosEx;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioRead;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlaySound;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinmiscFieldsLower;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MciSendCommand;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutMessage;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioInstallIoProc;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutGetId;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveInPrepareHeader;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDriverModuleHandle;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutRestart;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JoyReleaseCapture;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiOutGetVolume;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiInUnprepareHeader;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiInGetDevCaps;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MciGetYieldProc;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiOutShortMsg;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinmiscFieldsPunct;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JoyGetNumDevs;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeEndPeriod;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutWrite;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveInReset;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeGetTime;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeGetDevCaps;
        /// <summary>
        /// WinmiscFieldsModule holds the bare text "winmisc_Fields" with no dot. It is the prefix
        /// that the winmisc_Fields entries carry before their dot. For example, WinmiscFieldsHex is
        /// this text, a dot, and "_HEX".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinmiscFieldsModule;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveInGetErrorText;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiOutReset;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeBeginPeriod;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiInReset;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MciGetCreatorTask;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutGetErrorText;
        /// <summary>
        /// The text has the single upper-case run "_LEADBYTE". The field name splits it into
        /// "LeadByte", which is another case where the field name cannot be mapped back to the text
        /// by a simple rule.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinmiscFieldsLeadByte;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutGetPosition;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuxGetVolume;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutSetPlaybackRate;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveInOpen;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MixerSetControlDetails;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutPause;
        /// <summary>
        /// WinmmModule holds the bare text "Winmm". It is the prefix shared by the Winmm entries.
        /// For example, MidiOutOpen's text "Winmm.midiOutOpen" is this text, then ".", then
        /// "midiOutOpen". The field is declared among the function-name fields with nothing to set
        /// it apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinmmModule;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiStreamStop;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinmiscFieldsHex;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JoyGetThreshold;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MixerGetControlDetails;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutOpen;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiOutCachePatches;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JoySetCapture;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MixerGetLineControls;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiInClose;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioWrite;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiInAddBuffer;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiConnect;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiInPrepareHeader;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinmiscFieldsAlpha;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiOutClose;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioSendMessage;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefDriverProc;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SendDriverMessage;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MixerGetDevCaps;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MixerGetId;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutPrepareHeader;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiStreamRestart;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiInStop;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiOutCacheDrumPatches;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MciSetYieldProc;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiInMessage;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutGetPlaybackRate;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiStreamOpen;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiStreamClose;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiOutUnprepareHeader;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MmioSetInfo;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuxOutMessage;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiOutGetNumDevs;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiStreamOut;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiOutGetDevCaps;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenDriver;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaveOutSetVolume;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JoyGetDevCaps;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JoyGetPos;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidiStreamProperty;

        /// <summary>
        /// The static constructor runs once, before the first read of any static field or the first
        /// instance creation, as C# guarantees for an explicit static constructor. Because it is
        /// written out, the type is not marked beforefieldinit, so the atoms are built on first use
        /// and not at an earlier point the runtime might choose. If any StringAtom constructor here
        /// threw, type initialization would fail and every later use of the type would throw
        /// TypeInitializationException.
        /// </summary>
        static WinmmEntryPointNames()
        {
            // Atoms.StringAtom resolves through the using alias to the same type as the declared
            // fields. The text is built as prefix, dot and member. Here "Winmm" plus "." plus
            // "midiOutGetID" gives "Winmm.midiOutGetID". Each new call makes a distinct object, so
            // code comparing atoms by reference only matches when both sides come from the same
            // field.
            MidiOutGetId = new Atoms.StringAtom("Winmm.midiOutGetID");
            MciSendString = new Atoms.StringAtom("Winmm.mciSendString");
            MmioOpen = new Atoms.StringAtom("Winmm.mmioOpen");
            // This is the first winmisc_Fields entry, set in among the Winmm assignments.
            // Assignment order carries no meaning here, because no assignment reads another field.
            // The text "winmisc_Fields._UPPER" is the WinmiscFieldsModule text "winmisc_Fields",
            // then ".", then "_UPPER".
            WinmiscFieldsUpper = new Atoms.StringAtom("winmisc_Fields._UPPER");
            MmioClose = new Atoms.StringAtom("Winmm.mmioClose");
            WaveInClose = new Atoms.StringAtom("Winmm.waveInClose");
            WaveOutSetPitch = new Atoms.StringAtom("Winmm.waveOutSetPitch");
            MidiInGetId = new Atoms.StringAtom("Winmm.midiInGetID");
            WaveOutGetDevCaps = new Atoms.StringAtom("Winmm.waveOutGetDevCaps");
            MidiStreamPause = new Atoms.StringAtom("Winmm.midiStreamPause");
            MixerMessage = new Atoms.StringAtom("Winmm.mixerMessage");
            MidiOutOpen = new Atoms.StringAtom("Winmm.midiOutOpen");
            WaveOutBreakLoop = new Atoms.StringAtom("Winmm.waveOutBreakLoop");
            WaveInAddBuffer = new Atoms.StringAtom("Winmm.waveInAddBuffer");
            MmioRename = new Atoms.StringAtom("Winmm.mmioRename");
            MmioSetBuffer = new Atoms.StringAtom("Winmm.mmioSetBuffer");
            WaveInGetId = new Atoms.StringAtom("Winmm.waveInGetID");
            MmioSeek = new Atoms.StringAtom("Winmm.mmioSeek");
            SndPlaySound = new Atoms.StringAtom("Winmm.sndPlaySound");
            MidiInStart = new Atoms.StringAtom("Winmm.midiInStart");
            WaveOutClose = new Atoms.StringAtom("Winmm.waveOutClose");
            WaveInStart = new Atoms.StringAtom("Winmm.waveInStart");
            WinmiscFieldsBlank = new Atoms.StringAtom("winmisc_Fields._BLANK");
            MixerClose = new Atoms.StringAtom("Winmm.mixerClose");
            WaveInGetNumDevs = new Atoms.StringAtom("Winmm.waveInGetNumDevs");
            MixerOpen = new Atoms.StringAtom("Winmm.mixerOpen");
            WaveOutReset = new Atoms.StringAtom("Winmm.waveOutReset");
            TimeSetEvent = new Atoms.StringAtom("Winmm.timeSetEvent");
            AuxSetVolume = new Atoms.StringAtom("Winmm.auxSetVolume");
            MidiOutMessage = new Atoms.StringAtom("Winmm.midiOutMessage");
            MidiDisconnect = new Atoms.StringAtom("Winmm.midiDisconnect");
            MmioCreateChunk = new Atoms.StringAtom("Winmm.mmioCreateChunk");
            MmioAdvance = new Atoms.StringAtom("Winmm.mmioAdvance");
            // The stored text keeps "FOURCC" in upper case even though the field name is
            // MmioStringToFourcc. Text comparisons against this atom must use that exact casing
            // unless the comparison ignores case.
            MmioStringToFourcc = new Atoms.StringAtom("Winmm.mmioStringToFOURCC");
            WaveInMessage = new Atoms.StringAtom("Winmm.waveInMessage");
            // The text "Winmm.CloseDriver" keeps an upper-case C after the dot. A caller that
            // builds names by lowercasing the first letter of a PascalCase name would produce
            // "closeDriver" and never match this atom.
            CloseDriver = new Atoms.StringAtom("Winmm.CloseDriver");
            MmioAscend = new Atoms.StringAtom("Winmm.mmioAscend  ");
            MidiInOpen = new Atoms.StringAtom("Winmm.midiInOpen");
            WaveOutGetVolume = new Atoms.StringAtom("Winmm.waveOutGetVolume");
            WaveInGetDevCaps = new Atoms.StringAtom("Winmm.waveInGetDevCaps");
            MmioDescend = new Atoms.StringAtom("Winmm.mmioDescend  ");
            WaveInGetPosition = new Atoms.StringAtom("Winmm.waveInGetPosition");
            MidiStreamPosition = new Atoms.StringAtom("Winmm.midiStreamPosition");
            WinmiscFieldsDigit = new Atoms.StringAtom("winmisc_Fields._DIGIT");
            TimeKillEvent = new Atoms.StringAtom("Winmm.timeKillEvent");
            AuxGetDevCaps = new Atoms.StringAtom("Winmm.auxGetDevCaps");
            MciGetErrorString = new Atoms.StringAtom("Winmm.mciGetErrorString");
            MidiOutSetVolume = new Atoms.StringAtom("Winmm.midiOutSetVolume");
            WaveOutGetPitch = new Atoms.StringAtom("Winmm.waveOutGetPitch");
            MidiInGetNumDevs = new Atoms.StringAtom("Winmm.midiInGetNumDevs");
            MidiOutGetErrorText = new Atoms.StringAtom("Winmm.midiOutGetErrorText");
            MixerGetNumDevs = new Atoms.StringAtom("Winmm.mixerGetNumDevs");
            MmioFlush = new Atoms.StringAtom("Winmm.mmioFlush");
            MciExecute = new Atoms.StringAtom("Winmm.mciExecute");
            WaveOutUnprepareHeader = new Atoms.StringAtom("Winmm.waveOutUnprepareHeader");
            MmioGetInfo = new Atoms.StringAtom("Winmm.mmioGetInfo");
            TimeGetSystemTime = new Atoms.StringAtom("Winmm.timeGetSystemTime");
            MixerGetLineInfo = new Atoms.StringAtom("Winmm.mixerGetLineInfo");
            // The text is "Winmm.mciGetDeviceID". MciGetDeviceIdFromElementId, assigned a few
            // lines later, begins with the same characters. A prefix match on this text would
            // therefore also accept that longer name, so exact comparison is needed to tell the
            // two apart.
            MciGetDeviceId = new Atoms.StringAtom("Winmm.mciGetDeviceID");
            AuxGetNumDevs = new Atoms.StringAtom("Winmm.auxGetNumDevs");
            WinmiscFieldsSpace = new Atoms.StringAtom("winmisc_Fields._SPACE");
            WinmiscFieldsControl = new Atoms.StringAtom("winmisc_Fields._CONTROL");
            MidiOutPrepareHeader = new Atoms.StringAtom("Winmm.midiOutPrepareHeader");
            DrvGetModuleHandle = new Atoms.StringAtom("Winmm.DrvGetModuleHandle");
            MciGetDeviceIdFromElementId = new Atoms.StringAtom("Winmm.mciGetDeviceIDFromElementID");
            WaveInUnprepareHeader = new Atoms.StringAtom("Winmm.waveInUnprepareHeader");
            WaveInStop = new Atoms.StringAtom("Winmm.waveInStop");
            WaveOutGetNumDevs = new Atoms.StringAtom("Winmm.waveOutGetNumDevs");
            MidiOutLongMsg = new Atoms.StringAtom("Winmm.midiOutLongMsg");
            MidiInGetErrorText = new Atoms.StringAtom("Winmm.midiInGetErrorText");
            JoySetThreshold = new Atoms.StringAtom("Winmm.joySetThreshold");
            JoyGetPosEx = new Atoms.StringAtom("Winmm.joyGetPosEx");
            MmioRead = new Atoms.StringAtom("Winmm.mmioRead");
            // "Winmm.PlaySound" is a different text from "Winmm.sndPlaySound", set earlier. Both
            // atoms exist side by side, and neither refers to the other.
            PlaySound = new Atoms.StringAtom("Winmm.PlaySound");
            WinmiscFieldsLower = new Atoms.StringAtom("winmisc_Fields._LOWER");
            MciSendCommand = new Atoms.StringAtom("Winmm.mciSendCommand");
            WaveOutMessage = new Atoms.StringAtom("Winmm.waveOutMessage");
            MmioInstallIoProc = new Atoms.StringAtom("Winmm.mmioInstallIOProc");
            WaveOutGetId = new Atoms.StringAtom("Winmm.waveOutGetID");
            WaveInPrepareHeader = new Atoms.StringAtom("Winmm.waveInPrepareHeader");
            GetDriverModuleHandle = new Atoms.StringAtom("Winmm.GetDriverModuleHandle");
            WaveOutRestart = new Atoms.StringAtom("Winmm.waveOutRestart");
            JoyReleaseCapture = new Atoms.StringAtom("Winmm.joyReleaseCapture");
            MidiOutGetVolume = new Atoms.StringAtom("Winmm.midiOutGetVolume");
            MidiInUnprepareHeader = new Atoms.StringAtom("Winmm.midiInUnprepareHeader");
            MidiInGetDevCaps = new Atoms.StringAtom("Winmm.midiInGetDevCaps");
            MciGetYieldProc = new Atoms.StringAtom("Winmm.mciGetYieldProc");
            MidiOutShortMsg = new Atoms.StringAtom("Winmm.midiOutShortMsg");
            WinmiscFieldsPunct = new Atoms.StringAtom("winmisc_Fields._PUNCT");
            JoyGetNumDevs = new Atoms.StringAtom("Winmm.joyGetNumDevs");
            TimeEndPeriod = new Atoms.StringAtom("Winmm.timeEndPeriod");
            WaveOutWrite = new Atoms.StringAtom("Winmm.waveOutWrite");
            WaveInReset = new Atoms.StringAtom("Winmm.waveInReset");
            TimeGetTime = new Atoms.StringAtom("Winmm.timeGetTime");
            TimeGetDevCaps = new Atoms.StringAtom("Winmm.timeGetDevCaps");
            // This sets the bare prefix for the winmisc_Fields group. No other assignment reads
            // this field to build its text: each winmisc_Fields entry spells "winmisc_Fields" out
            // in its own literal. Changing this text alone would leave the qualified entries
            // unchanged.
            WinmiscFieldsModule = new Atoms.StringAtom("winmisc_Fields");
            WaveInGetErrorText = new Atoms.StringAtom("Winmm.waveInGetErrorText");
            MidiOutReset = new Atoms.StringAtom("Winmm.midiOutReset");
            TimeBeginPeriod = new Atoms.StringAtom("Winmm.timeBeginPeriod");
            MidiInReset = new Atoms.StringAtom("Winmm.midiInReset");
            MciGetCreatorTask = new Atoms.StringAtom("Winmm.mciGetCreatorTask");
            WaveOutGetErrorText = new Atoms.StringAtom("Winmm.waveOutGetErrorText");
            // The text "winmisc_Fields._LEADBYTE" keeps its member part as one upper-case run
            // after the underscore. Any code that splits on the dot gets "winmisc_Fields" and
            // "_LEADBYTE".
            WinmiscFieldsLeadByte = new Atoms.StringAtom("winmisc_Fields._LEADBYTE");
            WaveOutGetPosition = new Atoms.StringAtom("Winmm.waveOutGetPosition");
            AuxGetVolume = new Atoms.StringAtom("Winmm.auxGetVolume");
            WaveOutSetPlaybackRate = new Atoms.StringAtom("Winmm.waveOutSetPlaybackRate");
            WaveInOpen = new Atoms.StringAtom("Winmm.waveInOpen");
            MixerSetControlDetails = new Atoms.StringAtom("Winmm.mixerSetControlDetails");
            WaveOutPause = new Atoms.StringAtom("Winmm.waveOutPause");
            // This sets the bare "Winmm" prefix. As with WinmiscFieldsModule, the other Winmm
            // entries write the prefix into their own literals and do not build it from this
            // field. Renaming the prefix means editing each literal, not only this one.
            WinmmModule = new Atoms.StringAtom("Winmm");
            MidiStreamStop = new Atoms.StringAtom("Winmm.midiStreamStop");
            WinmiscFieldsHex = new Atoms.StringAtom("winmisc_Fields._HEX");
            JoyGetThreshold = new Atoms.StringAtom("Winmm.joyGetThreshold");
            MixerGetControlDetails = new Atoms.StringAtom("Winmm.mixerGetControlDetails");
            WaveOutOpen = new Atoms.StringAtom("Winmm.waveOutOpen");
            MidiOutCachePatches = new Atoms.StringAtom("Winmm.midiOutCachePatches");
            JoySetCapture = new Atoms.StringAtom("Winmm.joySetCapture");
            MixerGetLineControls = new Atoms.StringAtom("Winmm.mixerGetLineControls");
            MidiInClose = new Atoms.StringAtom("Winmm.midiInClose");
            MmioWrite = new Atoms.StringAtom("Winmm.mmioWrite");
            MidiInAddBuffer = new Atoms.StringAtom("Winmm.midiInAddBuffer");
            MidiConnect = new Atoms.StringAtom("Winmm.midiConnect");
            MidiInPrepareHeader = new Atoms.StringAtom("Winmm.midiInPrepareHeader");
            // The text is "winmisc_Fields._ALPHA". With this assignment the winmisc_Fields group
            // has _UPPER, _BLANK, _DIGIT, _SPACE, _CONTROL, _LOWER, _PUNCT, _LEADBYTE, _HEX and
            // _ALPHA, plus the bare prefix.
            WinmiscFieldsAlpha = new Atoms.StringAtom("winmisc_Fields._ALPHA");
            MidiOutClose = new Atoms.StringAtom("Winmm.midiOutClose");
            MmioSendMessage = new Atoms.StringAtom("Winmm.mmioSendMessage");
            DefDriverProc = new Atoms.StringAtom("Winmm.DefDriverProc");
            SendDriverMessage = new Atoms.StringAtom("Winmm.SendDriverMessage");
            MixerGetDevCaps = new Atoms.StringAtom("Winmm.mixerGetDevCaps");
            // The text is "Winmm.mixerGetID", with "ID" in upper case while the field name ends in
            // "Id". This is the same pattern as the other GetId fields.
            MixerGetId = new Atoms.StringAtom("Winmm.mixerGetID");
            WaveOutPrepareHeader = new Atoms.StringAtom("Winmm.waveOutPrepareHeader");
            MidiStreamRestart = new Atoms.StringAtom("Winmm.midiStreamRestart");
            MidiInStop = new Atoms.StringAtom("Winmm.midiInStop");
            MidiOutCacheDrumPatches = new Atoms.StringAtom("Winmm.midiOutCacheDrumPatches");
            MciSetYieldProc = new Atoms.StringAtom("Winmm.mciSetYieldProc");
            MidiInMessage = new Atoms.StringAtom("Winmm.midiInMessage");
            WaveOutGetPlaybackRate = new Atoms.StringAtom("Winmm.waveOutGetPlaybackRate");
            MidiStreamOpen = new Atoms.StringAtom("Winmm.midiStreamOpen");
            MidiStreamClose = new Atoms.StringAtom("Winmm.midiStreamClose");
            MidiOutUnprepareHeader = new Atoms.StringAtom("Winmm.midiOutUnprepareHeader");
            MmioSetInfo = new Atoms.StringAtom("Winmm.mmioSetInfo");
            AuxOutMessage = new Atoms.StringAtom("Winmm.auxOutMessage");
            MidiOutGetNumDevs = new Atoms.StringAtom("Winmm.midiOutGetNumDevs");
            MidiStreamOut = new Atoms.StringAtom("Winmm.midiStreamOut");
            MidiOutGetDevCaps = new Atoms.StringAtom("Winmm.midiOutGetDevCaps");
            // OpenDriver's text, "Winmm.OpenDriver", starts its member part with an upper-case
            // letter, matching CloseDriver above. The pair differ only in the verb.
            OpenDriver = new Atoms.StringAtom("Winmm.OpenDriver");
            WaveOutSetVolume = new Atoms.StringAtom("Winmm.waveOutSetVolume");
            JoyGetDevCaps = new Atoms.StringAtom("Winmm.joyGetDevCaps");
            JoyGetPos = new Atoms.StringAtom("Winmm.joyGetPos");
            // This is the last assignment in the constructor. Once it completes, type
            // initialization has finished, and later reads of the fields return these atoms unless
            // other code assigns a field again.
            MidiStreamProperty = new Atoms.StringAtom("Winmm.midiStreamProperty");
        }

        /// <summary>
        /// Creates a new WinmmEntryPointNames
        /// </summary>
        public WinmmEntryPointNames()
        {
        }
    }
}
