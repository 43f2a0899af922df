/*
 * Evaluates one matched expression and builds a result from it. apply matches the arguments
 * against m8, and EvaluateRule passes the head of that value to MatchAccessPattern. That method
 * requires an m30 form with exactly two arguments and binds them to m26 and z127. When it matches,
 * EmitReplacement runs two z113 calls for their effects and returns an m16 call over m26 and the
 * constant z1143. Failing that, MatchFallback decides between Compound.nil and Globals.FALSE.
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

	public class com_ms_win32_OPENFILENAME_lpstrTitle:ClosureAtom
	{

		public com_ms_win32_OPENFILENAME_lpstrTitle(Environment env):base(env)
		{}


	public override Flowable apply( Compound args,  Flowable exp,  Globals globals)
		{
		  Environment matchEnv;
		  // EvaluateRule looks up m8 in this matched environment, so the symbol here and in the
		  // lookup must agree.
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
		  // Comparing as object checks identity, so no match means exactly the theEmptyStream
		  // instance.
		  if ((object)(result = MatchAccessPattern(expr, cframe, env, globals))
			!= (object)KStream.theEmptyStream)
			{
			  // Adjoining the match frame puts m26 in scope for EmitReplacement's lookups.
			  env = env.adjoin((Frame)result.getHead());
			  return EmitReplacement(env, globals);
			}
		  else if ((object)(result = MatchFallback(expr, cframe, env, globals))
			!= (object)KStream.theEmptyStream)
			{
			  env = env.adjoin((Frame)result.getHead());

			  // Reached only if the access match failed and the fallback result differs from
			  // theEmptyStream; the rule yields an empty list.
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
		  // Each z113 call is driven to completion by forceAllSolutions and its value thrown away,
		  // so only effects count, m14 before z115.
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
		  // Returns m16 applied to a two-element list: m32's result for the m26 value, then the
		  // constant z1143.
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
			((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z1143).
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
		  // The form must carry exactly two arguments: (a b) gives m26 = a and z127 = b, and any
		  // other count returns theEmptyStream so EvaluateRule moves to the fallback.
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
