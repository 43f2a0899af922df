/*
 * A closure that matches its argument against a nested pattern and, on a match, runs a fixed
 * sequence of calls on the bound parts. apply binds the arguments under m8, then z14227 takes the
 * head of that value and tries m4232. m4232 chains m4230 and then, through a flatmap callback
 * routed by call label 0, m4228. Each matcher either extends a Frame of bindings or returns the
 * empty stream; the first resulting frame is adjoined to the environment before z14233 reads m26
 * and z11913 from it.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	public class com_ms_win32_RGBQUAD_getBlue : ClosureAtom
	{
		
		
		public com_ms_win32_RGBQUAD_getBlue(Environment env) : 
				base(env)
		{
		}


		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env;
			
			// mmpat binds args to pattern m8 on top of the closure's captured environment, so
			// z14227 can look m8 up.
			env = MUtils.mmpat(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, base.env);
			/// Execute the body of the closure 
			return z14227(env, globals);
		}
		
		public Flowable z14227(Environment env, Globals globals)
		{
			// Only the head of m8's value is matched, and each attempt starts from an empty frame.
			Sexp head = env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable exp = null;
			Frame cframe = PairFrame.nil;
			
			// Only the first frame of the match stream is adjoined; any further solutions are
			// ignored.
			if ((exp = m4232(head, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) exp.getHead()));
				
				return z14233(env, globals);
			}
			else if ((exp = m4236(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) exp.getHead()));
				
				// Fallback: m4236 returns the frame it was given unchanged, so the environment
				// gains no bindings and the result is the empty list.
				return Compound.nil;
			}
			// Reached only when both match attempts yield the empty stream.
			return Globals.FALSE;
		}

		public Flowable m4236(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Runs only after m4232 matched, because it reads m26 and z11913 from the adjoined frame.
		/// The first two calls run for their effects with all solutions forced; only the last
		/// call's result is returned.
		/// </summary>
		public Flowable z14233(Environment env, Globals globals)
		{
			// cross(consFunc, nil) wraps a value as a one-element argument list, e.g. the value of
			// m4220 becomes (m4220).
			env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4220).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4234).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies z1235 to two arguments: m16 applied to (z117 applied to the result of m18
			// called with no arguments, z14235), and m236 applied to (m32 applied to (z11913)).
			return env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14235.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable m4232(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The head must be a compound with functor m232; its argument list is then matched by
			// z14231.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
				return z14231(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument must match m4230 and the remaining ones must satisfy m4228; an empty
		/// argument list fails.
		/// </summary>
		public Flowable z14231(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ret;			
			if (exp != Compound.nil)
			{
				ret = m4230(exp.car, cframe, env, globals);
				// For each frame from m4230, flatmap calls back into call with label 0, passing
				// the remaining arguments, env and globals as state.
				return ret.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable m4228(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one element must remain, e.g. remaining arguments (x y) fail, while (x)
			// binds z11913 to x.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable m4230(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires functor m30; its arguments are matched by z14229.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return z14229(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable z14229(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments: the first is bound to m26, the second to z127; any other
			// count fails with the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation dispatcher for the flatmap in z14231; arg is the frame built so far.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;

			switch(label)
			{
				case 0:
						ret = m4228((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			// Any label other than 0 returns null.
			default:
				 break;
			}
			return ret;
		}
	}
}
