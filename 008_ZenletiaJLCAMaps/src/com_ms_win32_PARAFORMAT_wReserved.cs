/*
 * Rewrites one kind of argument form into a new expression through a closure applied by the rule
 * engine. apply binds the arguments under a pattern key, which z12055 reads back. z12057 and m2056
 * check for the expected functor with exactly two operands and gather those operands in a frame.
 * On a match the frame joins the environment and m2058 builds the result; otherwise a fallback
 * branch returns Compound.nil or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_PARAFORMAT_wReserved : ClosureAtom
	{
		 public com_ms_win32_PARAFORMAT_wReserved(Environment env) : base (env){}
		 /// <summary>
		 /// z12055 must read the argument binding under the same key, xxxx.m8, that MUtils.mmpat
		 /// binds here.
		 /// </summary>
		 public override Flowable apply (Compound args, Flowable exp, Globals globals) 
		 {
		  Environment matchEnv =  null;
		  matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8 , args, env);
		 return z12055( matchEnv, globals ); }

		 public Flowable z12055 ( Environment env, Globals globals )
		 {
				// Only the head of the value bound under m8 takes part in matching.
				Sexp argsExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8 ).getHead();
				Flowable match = null;
				Frame frame = PairFrame.nil;
				// KStream.theEmptyStream marks a failed match. Otherwise the frame at the head of
				// the result is cast and adjoined, so that m2058 can look up the operands.
				if( (match = z12057(argsExpr, frame, env, globals ))!= KStream.theEmptyStream )
				{
					env = env.adjoin( (Frame )(object) match.getHead());
					return m2058(env, globals);
				}
				 else if((match = m2060(argsExpr, PairFrame.nil, env, globals ) )!= KStream.theEmptyStream)
				{
					env = env.adjoin( (Frame )(object) match.getHead());
					return Compound.nil;
				} else return Globals.FALSE; }
	 public Flowable m2060(Sexp expr, Frame cframe, Environment env, Globals globals )
	 { return cframe; }
	 /// <summary>
	 /// The call to the value under z113, with a list holding the value under z11949, has all of
	 /// its solutions forced, and its result is not used.
	 /// </summary>
	 public Flowable m2058(Environment env, Globals globals )
	 { env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11949).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
  // Builds a two-element list from m32 applied to the first operand and constant z12059. It passes
  // this list to the value under m16 and returns that call's result.
  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
  ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z12059).cross( Compound.consFunc, Compound.nil) ), null, globals ); }

	public Flowable z12057(Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		// wfeFunctorCheckExpression yields null for a different functor. On success m2056 receives
		// the cdr, which holds the operands.
		if( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null ) return m2056(((Compound)(object)exp).cdr, cframe, env, globals);
	 return KStream.theEmptyStream;
	}
	public Flowable m2056(Compound exp, Frame cframe, Environment env, Globals globals )
	{	
		// The form must have exactly two operands. Operands a and b bind a under m26 and b under
		// z127, and any other count gives the empty stream.
		if( exp.Length() == 2 )
		{
			cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
			exp = (Compound)exp.cdr;
			cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
			exp = (Compound)exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	}
}
