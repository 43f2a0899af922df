/*
 * Rewrites one call expression by pattern matching. apply binds the incoming arguments against the
 * pattern m13096, and EvaluateBody takes the head of that binding and tries three shapes in a
 * fixed order: a call with functor m13122 that wraps a single z113161 form of two arguments, a
 * call with functor z113167 and no arguments, and anything else. Each matcher returns a Frame of
 * bindings on success or KStream.theEmptyStream on failure. The first successful frame is adjoined
 * to the environment before its branch builds a result by applying functions looked up there.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps
{
	public class @com_ms_com_IAccessible_getAccParent : ClosureAtom
	{
		public com_ms_com_IAccessible_getAccParent(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// The environment returned by mmpat carries the m13096 binding that EvaluateBody reads
			// back.
			matchEnv = (Environment)MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
			return EvaluateBody(matchEnv, globals);
		}
		
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			Flowable _rr; Frame nueva = PairFrame.nil;
			// Order matters: MatchAny accepts every expression, so testing it earlier would hide
			// both call branches.
			if((_rr = MatchCallWithArgument(expression, nueva, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)_rr.getHead()));
				// Wraps the bound m13158 value in a one-element list and applies z113129 to it. It
				// then conses that result onto the list (m14826) and applies m13164 to the
				// resulting two-element list.
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(
	        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(
	        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(
	        (InternalFunction)Compound.consFunc,Compound.nil),
	      null,
	      globals).cross(
	      (InternalFunction)Compound.consFunc,
	      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m14826.cross(
		        (InternalFunction)Compound.consFunc,Compound.nil)),
	      null,
	      globals));
			}
			else if((_rr = MatchCallWithoutArguments(expression, nueva, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)_rr.getHead()));
				// Calls m13170 and z114717 with no arguments and passes both results as a
				// two-element list to z113169. It then applies z113747 to a three-element list:
				// that result, m14826, and m13100 applied to the list (m4976).
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113747).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(
	        Compound.nil,
	        null,
	        globals).cross(
	        (InternalFunction)Compound.consFunc,
	        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z114717).apply(
	          Compound.nil,
	          null,
	          globals).cross(
	          (InternalFunction)Compound.consFunc,Compound.nil)),
	      null,
	      globals).cross(
	      (InternalFunction)Compound.consFunc,
	      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m14826.cross(
	      (InternalFunction)Compound.consFunc,
		        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(
		          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976.cross(
		            (InternalFunction)Compound.consFunc,Compound.nil),
		          null,
		          globals).cross(
		          (InternalFunction)Compound.consFunc,Compound.nil))),
	      null,
	      globals));
			}
			else if((_rr = MatchAny(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The catch-all branch adds no bindings and yields an empty list.
				env = env.adjoin(((Frame)_rr.getHead()));
				return Compound.nil;
			}return Globals.FALSE;
		}

		/// <summary>
		/// Succeeds on any expression by returning the incoming frame unchanged.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env,
			Globals globals)
			{return cframe;}

		public Flowable MatchCallWithoutArguments(Sexp exp, Frame cframe, Environment env,
			Globals globals)
			{
				// A null result means the functor did not match. Otherwise the expression is
				// treated as a Compound whose cdr holds the arguments.
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null)
					return MatchEmptyArguments(((Compound)exp).cdr, cframe, env, globals);
				else return KStream.theEmptyStream;
			}

		public Flowable MatchEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty argument list matches, so (z113167 x) fails.
			if(exp == Compound.nil)
				return cframe;
			else return KStream.theEmptyStream;
		}

		public Flowable MatchCallWithArgument(Sexp exp, Frame cframe, Environment env,
			Globals globals)
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
					return MatchSingleArgument(((Compound)exp).cdr, cframe, env, globals);
				else return KStream.theEmptyStream;
			}

		public Flowable MatchSingleArgument(Compound exp, Frame cframe,Environment env,
			Globals globals)
			{
				// Requires exactly one argument. For (m13122 a) the list (a) is non-nil with a nil
				// cdr, while () and (a b) fail.
				if((exp != Compound.nil) && exp.cdr == Compound.nil)
					return MatchInnerExpression(exp.car, cframe, env, globals);
				else return KStream.theEmptyStream;
			}
		
		public Flowable MatchInnerExpression(Sexp exp, Frame cframe, Environment env,
			Globals globals)
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null)
					return BindInnerArguments(((Compound)exp).cdr, cframe, env, globals);
				else return KStream.theEmptyStream;
			}
		
		public Flowable BindInnerArguments(Compound exp, Frame cframe, Environment env,
			Globals globals)
		{
			// Exactly two arguments are required. For (z113161 p q), p is bound to m13158 and then
			// q to m13108. Each addBinding result replaces cframe, so the bindings accumulate.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(
				new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(
				new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}

}
