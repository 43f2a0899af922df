/*
 * Defines a closure for the Kablok runtime that binds its call arguments, takes the first of them
 * and tries two clauses on it in order. apply binds the arguments through MUtils.mmpat and hands
 * the new environment to z12521. z12521 runs each clause's matcher and, on the first one that does
 * not return KStream.theEmptyStream, adjoins the matched frame and runs that clause's body. Both
 * matchers here return the frame they are given unchanged, so neither inspects the expression or
 * adds bindings.
 */
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_POINT : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_POINT(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment v_env = null;
			// mmpat binds the incoming argument list against xxxx.m8 on top of the captured
			// environment, and z12521 reads the bound value back under the same key, so both
			// places must use m8.
			v_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return z12521(v_env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12521(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value bound to m8 is matched; any further arguments are never
			// examined by the clauses.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp v_exp_0 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable v_out_0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame v_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// A clause signals failure by returning the shared empty stream, compared by
			// reference. m2522 returns the PairFrame.nil it receives, so this clause adds no
			// bindings.
			if ((object)((v_out_0 = m2522(v_exp_0, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The matched frame is the head of the returned stream and is layered over the
				// environment so the body sees whatever the matcher bound.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) v_out_0.getHead());
				{
					return z12523(env, globals);
				}
			}
			else 
			if ((object)((v_out_0 = m2526(v_exp_0, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) v_out_0.getHead());
				{
					// The fallback clause runs no body and yields Compound.nil. Globals.FALSE is
					// returned only if this clause also gives back the empty stream.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2526(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				return cframe;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12523(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls the closure bound to z113 with a one-element list holding m2524's value and
			// forces every solution, so its effects happen before the result is built. The values
			// it yields are discarded.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2524).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			{
				// Builds the result inside out. m18 is called with no arguments and its result is
				// wrapped in a one-element list for z117. z117's result followed by xxxxx.z12525
				// forms the two-element argument list given to m16, whose stream is returned.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z12525.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2522(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				return cframe;
			}
		}
	}
}
