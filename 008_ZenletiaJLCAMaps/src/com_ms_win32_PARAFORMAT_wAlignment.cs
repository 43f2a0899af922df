/*
 * Rewrites one kind of argument form into a new expression through a closure that the rule engine
 * applies. apply binds the incoming arguments under a pattern key, and z12035 reads them back.
 * z12037 and m2036 then check that the form has the expected functor and exactly two operands, and
 * they collect those operands in a frame. On a match the frame is adjoined to the environment and
 * m2038 builds the result; otherwise a fallback branch decides between Compound.nil and
 * Globals.FALSE.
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
	public class com_ms_win32_PARAFORMAT_wAlignment : ClosureAtom
	{
		 public com_ms_win32_PARAFORMAT_wAlignment(Environment env) : base (env){}
		 /// <summary>
		 /// MUtils.mmpat returns the environment holding the argument binding, and z12035 reads
		 /// that binding back under the same key xxxx.m8.
		 /// </summary>
		 public override Flowable apply (Compound args, Flowable exp, Globals globals) 
		 {
		  Environment matchEnv =  null;
		  matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8 , args, env);
		 return z12035( matchEnv, globals ); }

		 public Flowable z12035 ( Environment env, Globals globals )
		 {
				// Only the head of what is bound under m8 is matched.
				Sexp argsExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8 ).getHead();
				Flowable match = null;
				Frame frame = PairFrame.nil;
				// Each matcher returns KStream.theEmptyStream on failure and a frame otherwise.
				// The head of that result is cast back to a Frame and layered onto env, so that
				// m2038 can look up the captured operands.
				if( (match = z12037(argsExpr, frame, env, globals ))!= KStream.theEmptyStream )
				{
					env = env.adjoin( (Frame )(object) match.getHead());
					return m2038(env, globals);
				}
				 else if((match = m2040(argsExpr, PairFrame.nil, env, globals ) )!= KStream.theEmptyStream)
				{
					env = env.adjoin( (Frame )(object) match.getHead());
					return Compound.nil;
				} else return Globals.FALSE; }
	 public Flowable m2040(Sexp expr, Frame cframe, Environment env, Globals globals )
	 { return cframe; }
	 /// <summary>
	 /// First applies the value bound under z113 to a one-element list holding the value of z11949.
	 /// It forces every solution of that call, but the result is not kept.
	 /// </summary>
	 public Flowable m2038(Environment env, Globals globals )
	 { env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11949).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
  // Applies m32 to a list of the first captured operand and conses that result onto a one-element
  // list holding constant z12039. The resulting two-element list is passed to the value bound
  // under m16, and that call's result is returned.
  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
  ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z12039).cross( Compound.consFunc, Compound.nil) ), null, globals ); }

	public Flowable z12037(Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		// wfeFunctorCheckExpression gives null when exp is not headed by the expected functor. On
		// success the cdr, which is the operand list, goes to m2036.
		if( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null ) return m2036(((Compound)(object)exp).cdr, cframe, env, globals);
	 return KStream.theEmptyStream;
	}
	public Flowable m2036(Compound exp, Frame cframe, Environment env, Globals globals )
	{	
		// Exactly two operands must be present. For example, operands a and b bind a under m26 and
		// b under z127, while one or three operands give the empty stream, so the match fails.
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
