/*
 * Defines a closure that binds its call arguments and checks whether the first one is a compound
 * with the functor in xxxx.m30 and exactly two arguments. apply binds the arguments through
 * MUtils.mmpat and hands the environment to m2540, which tries the structural matcher m2542 first
 * and the catch-all z12545 second. A structural match binds the two arguments under xxxx.m26 and
 * xxxx.z127 and runs z12543, which reads the m26 value to build its result. Otherwise Compound.nil
 * is returned, or Globals.FALSE if the catch-all also yields the empty stream.
 */
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_POINT_x : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_POINT_x(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment v_env = null;
			v_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m2540(v_env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2540(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp v_exp_0 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable v_out_0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame v_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// A matcher fails by returning the shared KStream.theEmptyStream, compared by
			// reference, and succeeds by returning the frame that holds its new bindings.
			if ((object)((v_out_0 = m2542(v_exp_0, v_cframe, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the frame is what makes the matched values visible to z12543, which
				// looks up xxxx.m26 by name.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) v_out_0.getHead());
				{
					return z12543(env, globals);
				}
			}
			else 
			if ((object)((v_out_0 = z12545(v_exp_0, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) v_out_0.getHead());
				{
					// Reached for any first argument that fails the m30 check or has a different
					// argument count. The catch-all adds no bindings and no body runs.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12545(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				return cframe;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12543(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls z113 on a one-element list of m2524's value and forces all its solutions so
			// their effects happen first. The values it yields are dropped.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2524).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			{
				// m32 is applied to a one-element list holding the first matched argument, which
				// is bound under m26. Its result followed by xxxxx.m2544 forms the two-element
				// argument list passed to m16, whose stream is returned.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2544.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2542(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result means the expression lacks the m30 functor. Otherwise its cdr is the
			// argument list that z12541 checks.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
			{
				return z12541(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12541(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are required. For (a b) the first step binds a to m26 and the
			// second binds b to z127. Lists like (a) or (a b c) return the empty stream, which
			// leaves the catch-all clause to run.
			if (exp.Length() == 2)
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// Advancing exp before the second binding is what makes z127 receive the second
				// argument rather than the first.
				exp=exp.cdr;
				
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
