/*
 * Three closure atoms, one per com_ms_util_ini type name, share one evaluation path. apply binds
 * the argument list to the "expression" symbol through MUtils.mmpat, and Evaluate matches the head
 * of that binding with MatchNotMap first and MatchDefault second. A try succeeds when its result
 * is not the very object KStream.theEmptyStream. The not-map branch returns the environment's
 * "not-map" binding, the default branch Compound.nil, and Globals.FALSE comes back only when both
 * tries fail.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// The constructor passes its environment to ClosureAtom unchanged.
	/// </summary>
	public class com_ms_util_ini_IniFile : ClosureAtom
	{
		public com_ms_util_ini_IniFile(Environment env) : base(env)
		{
		}
		/// <summary>
		/// exp is not read; only args reach the matcher.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null ;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm_joj00_nmtq.Symbols.Expression, args, env);
			return (Evaluate(matchEnv, globals));
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Only the head of the value bound to "expression" is matched.
			Sexp gl_expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm_joj00_nmtq.Symbols.Expression).getHead();
			Flowable ftmp = null ;
			Frame cframe = PairFrame.nil;
			// This is a reference comparison, so any returned object other than the shared
			// empty-stream instance counts as a match.
			if (!((object)(ftmp = this.MatchNotMap(gl_expr, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))
			{
				// The stream's head is cast to Frame before being adjoined, so a head of another
				// type would throw InvalidCastException here.
				env = env.adjoin((Frame) ftmp.getHead());
				// The result is whatever "not-map" is bound to once the matched frame has been
				// added.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm_joj00_nmtq.Symbols.NotMap);
			}
			else if (!((object)(ftmp = this.MatchDefault(gl_expr, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))
			{
				// This branch yields Compound.nil whatever the frame bound.
				env = env.adjoin((Frame) ftmp.getHead());
				return Compound.nil;
			}
			// Reached only when both match methods returned KStream.theEmptyStream.
			return Globals.FALSE;
		}
		/// <summary>
		/// Hands back the frame it was given, so the branch taken depends only on whether that
		/// frame, here PairFrame.nil, is the empty-stream instance.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
		/// <summary>
		/// Same test as MatchDefault, but it is tried first, so it wins whenever both would match.
		/// </summary>
		public Flowable MatchNotMap(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
	}
	/// <summary>
	/// Same structure and behaviour as com_ms_util_ini_IniFile.
	/// </summary>
	public class com_ms_util_ini_IniSection : ClosureAtom
	{
		public com_ms_util_ini_IniSection(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null ;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm_joj00_nmtq.Symbols.Expression, args, env);
			return (Evaluate(matchEnv, globals));
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp gl_expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm_joj00_nmtq.Symbols.Expression).getHead();
			Flowable ftmp = null ;
			Frame cframe = PairFrame.nil;
			if (!((object)(ftmp = this.MatchNotMap(gl_expr, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) ftmp.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm_joj00_nmtq.Symbols.NotMap);
			}
			else if (!((object)(ftmp = this.MatchDefault(gl_expr, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) ftmp.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
		public Flowable MatchNotMap(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
	}
	/// <summary>
	/// Same structure again; calling Evaluate through this has no different effect.
	/// </summary>
	public class com_ms_util_ini_IniSyntaxErrorException : ClosureAtom
	{
		public com_ms_util_ini_IniSyntaxErrorException(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null ;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm_joj00_nmtq.Symbols.Expression, args, env);
			return (this.Evaluate(matchEnv, globals));
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp gl_expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm_joj00_nmtq.Symbols.Expression).getHead();
			Flowable ftmp = null ;
			Frame cframe = PairFrame.nil;
			if (!((object)(ftmp = this.MatchNotMap(gl_expr, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) ftmp.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm_joj00_nmtq.Symbols.NotMap);
			}
			else if (!((object)(ftmp = this.MatchDefault(gl_expr, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) ftmp.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
		public Flowable MatchNotMap(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
	}
}
