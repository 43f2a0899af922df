/*
 * Evaluates one matched expression and builds a result from it. apply matches the incoming
 * arguments against m8, and EvaluateRule tries MatchAccessPattern on the head of that binding.
 * MatchAccessPattern accepts only an m30 form with two arguments, bound to m26 and z127. A match
 * leads to EmitReplacement, which performs two z113 calls and returns an m16 call over m26 and the
 * constant z1133. Otherwise MatchFallback picks between Compound.nil and Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	public class com_ms_win32_OPENFILENAME_lpstrInitialDir:ClosureAtom
	{

		public com_ms_win32_OPENFILENAME_lpstrInitialDir(Environment env):base(env)
		{}


	public override Flowable apply( Compound args,  Flowable exp,  Globals globals)
		{
		  Environment matchEnv;
		  // The environment returned here is the one EvaluateRule looks up m8 in, so both must use
		  // the same symbol.
		  matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
		  return EvaluateRule(matchEnv, globals);
		}

	public Flowable EvaluateRule( Environment env,  Globals globals)
		{
		  Sexp expr =
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8)
			 . getHead();
		  Flowable result = null;
		  Frame cframe = PairFrame.nil;
		  // The object casts make this an identity test, so a stream is treated as no match only
		  // if it is the theEmptyStream instance.
		  if ((object)(result = MatchAccessPattern(expr, cframe, env, globals))
			!= (object)KStream.theEmptyStream)
			{
			  // The frame from the match is adjoined so EmitReplacement can look up m26.
			  env = env.adjoin((Frame)result.getHead());
			  return EmitReplacement(env, globals);
			}
		  else if ((object)(result = MatchFallback(expr, cframe, env, globals))
			!= (object)KStream.theEmptyStream)
			{
			  env = env.adjoin((Frame)result.getHead());

			  // Only reached after the access match failed and MatchFallback returned something
			  // other than theEmptyStream.
			  return Compound.nil;
			}
		  else return Globals.FALSE;
		}

	public Flowable MatchFallback( Sexp
		expr,  Frame cframe,  Environment env,  Globals globals)
		{
		  return cframe;
		}

	public Flowable EmitReplacement( Environment env,  Globals globals)
		{
		  // Both z113 calls are forced through forceAllSolutions and their results discarded, so
		  // they run for effects only, in order m14 then z115.
		  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)
			 . apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m14)
			 . cross(
			Compound.consFunc, Compound.nil),
			null, globals).forceAllSolutions();
		  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)
			 . apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z115)
			 . cross(
			Compound.consFunc, Compound.nil),
			null, globals).forceAllSolutions();
		  // The result is m16 on a two-element list: m32 applied to the m26 value, followed by the
		  // constant z1133.
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)
			 . apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)
			 . apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26)
			 . cross(
			Compound.consFunc, Compound.nil),
			null, globals).
			cross(
			Compound.consFunc,
			((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z1133).
			cross(
			Compound.consFunc, Compound.nil)),
			null, (globals));
		}

	public Flowable MatchAccessPattern( Sexp
		exp,  Frame cframe,  Environment env,  Globals globals)
		{
		  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
			pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))
			!= null)
			return BindAccessArguments(((Compound)exp).cdr, cframe, env, globals);
		  else return KStream.theEmptyStream;
		}

	public Flowable BindAccessArguments( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
		  // Only a two-argument form matches: (a b) binds m26 to a and z127 to b, while any other
		  // length returns theEmptyStream.
		  if (exp.Length() == 2)
			{
			  cframe = cframe.addBinding(
				new Binding(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.
					m26,
					((Flowable)exp.car)));
			  exp = exp.cdr;
			  cframe = cframe.addBinding(
				new Binding(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.
					z127,
						((Flowable)exp.car)));
			  exp = exp.cdr;
			  return cframe;
			}
		  else return KStream.theEmptyStream;
		}
	}
}
