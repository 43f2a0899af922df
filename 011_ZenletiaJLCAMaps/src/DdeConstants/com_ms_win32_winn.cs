/*
 * Holds a table of shared string atoms and defines a closure that the Kablok runtime calls as a
 * procedure. The atoms name qualified constants and bare member or type names. When the closure is
 * called, it matches its argument list against a pattern symbol to build an environment, takes the
 * head of the bound value, and tries a primary matcher and then an alternative matcher on it. A
 * primary match extends the environment with the matched frame and runs the clause body: one call
 * forced for its effects, then a nested call whose result is returned. An alternative match yields
 * an empty list, and no match yields false.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.JLCA.Maps.DdeConstants;
namespace Zenletia.JLCA.Maps.DdeConstants
{
	/// <summary>
	/// Every field is a public static atom, built once when the class is first used and shared by
	/// all code that reads it.
	/// </summary>
	public class WindowAtoms 
	{
		/// <summary>
		/// Atom text is stored exactly as written, and the spellings differ. Qualified names carry
		/// a winx_Fields. or winy_Fields. prefix, while member and type names appear bare.
		/// </summary>
		public static StringAtom XtypUnregister = new StringAtom("winx_Fields.XTYP_UNREGISTER");
		public static StringAtom ClassNameAtom = new StringAtom("lpszClassName");
		public static StringAtom XtypfNoBlock = new StringAtom("winx_Fields.XTYPF_NOBLOCK");
		public static StringAtom XtypXactComplete = new StringAtom("winx_Fields.XTYP_XACT_COMPLETE");
		public static StringAtom XstInit1 = new StringAtom("winx_Fields.XST_INIT1");
		public static StringAtom WndClassExIAtom = new StringAtom("WNDCLASSEX_I");
		public static StringAtom CursorAtom = new StringAtom("hCursor");
		public static StringAtom InstanceAtom = new StringAtom("hInstance");
		public static StringAtom XstConnected = new StringAtom("winx_Fields.XST_CONNECTED");
		public static StringAtom Em11Atom = new StringAtom("eM11");
		public static StringAtom IconAtom = new StringAtom("hIcon");
		public static StringAtom YieldProcAtom = new StringAtom("YIELDPROC");
		public static StringAtom XtypError = new StringAtom("winx_Fields.XTYP_ERROR");
		public static StringAtom XtypAdvStart = new StringAtom("winx_Fields.XTYP_ADVSTART");
		public static StringAtom XformAtom = new StringAtom("XFORM");
		public static StringAtom Em22Atom = new StringAtom("eM22");
		public static StringAtom BrushBackgroundAtom = new StringAtom("hbrBackground");
		public static StringAtom Em12Atom = new StringAtom("eM12");
		public static StringAtom XstPokeAckRcvd = new StringAtom("winx_Fields.XST_POKEACKRCVD");
		public static StringAtom XtypWildConnect = new StringAtom("winx_Fields.XTYP_WILDCONNECT");
		public static StringAtom XtypRequest = new StringAtom("winx_Fields.XTYP_REQUEST");
		public static StringAtom XtypShift = new StringAtom("winx_Fields.XTYP_SHIFT");
		public static StringAtom CbSizeAtom = new StringAtom("cbSize");
		public static StringAtom XstExecSent = new StringAtom("winx_Fields.XST_EXECSENT");
		public static StringAtom XtypfAckReq = new StringAtom("winx_Fields.XTYPF_ACKREQ");
		/// <summary>
		/// This lowercase spelling is a separate atom from the uppercase YIELDPROC one, so the two
		/// spellings stay distinct.
		/// </summary>
		public static StringAtom YieldProcLowerAtom = new StringAtom("yieldproc");
		public static StringAtom XtypPoke = new StringAtom("winx_Fields.XTYP_POKE");
		public static StringAtom XtypAdvStop = new StringAtom("winx_Fields.XTYP_ADVSTOP");
		public static StringAtom EdyAtom = new StringAtom("eDy");
		public static StringAtom XstAdvSent = new StringAtom("winx_Fields.XST_ADVSENT");
		/// <summary>
		/// The bare container names winx_Fields and winy_Fields are kept as atoms alongside the
		/// qualified names that use them as prefixes.
		/// </summary>
		public static StringAtom WinxFieldsAtom = new StringAtom("winx_Fields");
		public static StringAtom XtypDisconnect = new StringAtom("winx_Fields.XTYP_DISCONNECT");
		public static StringAtom XstPokeSent = new StringAtom("winx_Fields.XST_POKESENT");
		public static StringAtom YieldProcClassAtom = new StringAtom("YIELDPROC_Class");
		public static StringAtom CbWndExtraAtom = new StringAtom("cbWndExtra");
		public static StringAtom XclassData = new StringAtom("winx_Fields.XCLASS_DATA");
		public static StringAtom WndClassExAtom = new StringAtom("WNDCLASSEX");
		public static StringAtom CallbackAtom = new StringAtom("callback");
		public static StringAtom XstUnadvAckRcvd = new StringAtom("winx_Fields.XST_UNADVACKRCVD");
		/// <summary>
		/// This is a lowercase twin of WNDENUMPROC, kept as its own atom just like the yieldproc
		/// pair.
		/// </summary>
		public static StringAtom WndEnumProcAtom = new StringAtom("wndenumproc");
		public static StringAtom WndEnumProcClassAtom = new StringAtom("WNDENUMPROC_Class");
		public static StringAtom XclassNotification = new StringAtom("winx_Fields.XCLASS_NOTIFICATION");
		public static StringAtom YHeightCharPtsMost = new StringAtom("winy_Fields.yHeightCharPtsMost");
		public static StringAtom WndClassIAtom = new StringAtom("WNDCLASS_I");
		public static StringAtom XclassBool = new StringAtom("winx_Fields.XCLASS_BOOL");
		public static StringAtom WinzAtom = new StringAtom("winz");
		public static StringAtom XstAdvDataSent = new StringAtom("winx_Fields.XST_ADVDATASENT");
		public static StringAtom XclassMask = new StringAtom("winx_Fields.XCLASS_MASK");
		public static StringAtom XstIncomplete = new StringAtom("winx_Fields.XST_INCOMPLETE");
		public static StringAtom XclassFlags = new StringAtom("winx_Fields.XCLASS_FLAGS");
		public static StringAtom EdxAtom = new StringAtom("eDx");
		public static StringAtom XstAdvDataAckRcvd = new StringAtom("winx_Fields.XST_ADVDATAACKRCVD");
		public static StringAtom LpfnWndProcAtom = new StringAtom("lpfnWndProc");
		public static StringAtom XtypConnect = new StringAtom("winx_Fields.XTYP_CONNECT");
		public static StringAtom XtypMask = new StringAtom("winx_Fields.XTYP_MASK");
		public static StringAtom XtypRegister = new StringAtom("winx_Fields.XTYP_REGISTER");
		public static StringAtom XstUnadvSent = new StringAtom("winx_Fields.XST_UNADVSENT");
		public static StringAtom Em21Atom = new StringAtom("eM21");
		public static StringAtom XtypMonitor = new StringAtom("winx_Fields.XTYP_MONITOR");
		public static StringAtom XstReqSent = new StringAtom("winx_Fields.XST_REQSENT");
		public static StringAtom XtypConnectConfirm = new StringAtom("winx_Fields.XTYP_CONNECT_CONFIRM");
		public static StringAtom XtypAdvReq = new StringAtom("winx_Fields.XTYP_ADVREQ");
		public static StringAtom XtypExecute = new StringAtom("winx_Fields.XTYP_EXECUTE");
		public static StringAtom MenuNameAtom = new StringAtom("lpszMenuName");
		public static StringAtom StyleAtom = new StringAtom("style");
		public static StringAtom WndClassAtom = new StringAtom("WNDCLASS");
		public static StringAtom XtypfNoData = new StringAtom("winx_Fields.XTYPF_NODATA");
		public static StringAtom XstNull = new StringAtom("winx_Fields.XST_NULL");
		public static StringAtom XstDataRcvd = new StringAtom("winx_Fields.XST_DATARCVD");
		public static StringAtom CbClsExtraAtom = new StringAtom("cbClsExtra");
		public static StringAtom IconSmAtom = new StringAtom("hIconSm");
		public static StringAtom WinyFieldsAtom = new StringAtom("winy_Fields");
		public static StringAtom XstExecAckRcvd = new StringAtom("winx_Fields.XST_EXECACKRCVD");
		public static StringAtom XstAdvAckRcvd = new StringAtom("winx_Fields.XST_ADVACKRCVD");
		public static StringAtom WndEnumProcTypeAtom = new StringAtom("WNDENUMPROC");
		public static StringAtom XtypAdvData = new StringAtom("winx_Fields.XTYP_ADVDATA");
		public static StringAtom XstInit2 = new StringAtom("winx_Fields.XST_INIT2");
	}
}
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// A closure atom whose apply turns an argument list into bindings and then runs a
	/// match-then-clauses sequence.
	/// </summary>
	public class com_ms_win32_winn : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The given environment goes to the base closure, and apply later matches incoming
		/// arguments within it.
		/// </summary>
		public com_ms_win32_winn(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// apply ignores the exp argument and passes only the matched environment and globals on to
		/// EvaluateMatch.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env0 = null;
			// mmpat matches the arguments against the pattern held by symbol m1132 in the captured
			// environment. The result is cast to Environment, and EvaluateMatch then reads the
			// matched value back from it under that same symbol.
			env0 = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(StringAtomTable.ProcedureSymbols.m1132, args, env);
			return EvaluateMatch(env0, globals);
		}
		/// <summary>
		/// Tries the primary match first and the alternative second. It returns the clause result,
		/// an empty list or Globals.FALSE, in that order of preference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value bound to m1132 is examined, and the matchers receive
			// nothing beyond it.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(StringAtomTable.ProcedureSymbols.m1132).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fib = null;
			// Both matchers start from PairFrame.nil. Any result other than KStream.theEmptyStream
			// counts as a match.
			if((fib = MatchPrimary(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The head of the returned stream is taken as the match frame. Adjoining it puts
				// the frame's bindings in front of the current environment, so ApplyClauses can
				// see them.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fib.getHead());
				return ApplyClauses(env, globals);
			}
			else
				if((fib = MatchAlternative(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// This branch also adjoins its frame, but then returns an empty list instead of
				// running the clauses.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fib.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it is given, without looking at expr, env or globals. Its test in
		/// EvaluateMatch therefore depends only on the frame passed in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Runs two calls in order, and only the second call's stream is returned. Each procedure
		/// and argument is looked up by symbol in the adjoined environment, so every symbol must be
		/// bound there or in an enclosing frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Conses the value of m1138 onto nil to make a one-element argument list and applies
			// the z11137 procedure to it. forceAllSolutions drains every result before the next
			// statement runs, so this call's effects always come before the returned call.
			env.lookupVariable(StringAtomTable.ProcedureSymbols.z11137).apply(env.lookupVariable(StringAtomTable.ProcedureSymbols.m1138).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), null, globals).forceAllSolutions();
			// Reading from the inside out: z11141 is called with no arguments, and its result,
			// wrapped as a one-element list, is passed to m1140. That result and AtomText1142 are
			// consed into a two-element list for z11139, giving z11139(m1140(z11141()),
			// AtomText1142).
			return env.lookupVariable(StringAtomTable.ProcedureSymbols.z11139).apply(env.lookupVariable(StringAtomTable.ProcedureSymbols.m1140).apply(env.lookupVariable(StringAtomTable.ProcedureSymbols.z11141).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StringAtomTable.AtomTable.AtomText1142).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Returns the given frame unchanged, just as MatchAlternative does. Because it is tried
		/// first, its result decides whether the clauses run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
	}
}
