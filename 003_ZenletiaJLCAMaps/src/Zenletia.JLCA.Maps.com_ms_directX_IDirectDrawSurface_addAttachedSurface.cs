/*
 * Rewrites one argument by trying three clauses in order, each matcher returning a frame of
 * bindings or KStream.theEmptyStream. A z160911 expression whose first argument is a two-argument
 * m60908 term, followed by exactly one more argument, builds an m60914 call. A one-argument m60920
 * expression builds a z160921 call, and otherwise a clause whose matcher ignores the expression
 * yields an empty list. apply stores the arguments under m60892 for m61066, and the first clause's
 * nested match resumes through flatmap and call.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;

	public class com_ms_directX_IDirectDrawSurface_addAttachedSurface : ClosureAtom
	{
		public com_ms_directX_IDirectDrawSurface_addAttachedSurface(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(xxxx.m60892, args, this.env);
			return m61066(env, globals);
		}
		public Flowable m61066(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(xxxx.m60892).getHead();
			Flowable cframe = null;
			Frame cframe0 = PairFrame.nil;
			if ((cframe = z161071(expr, cframe0, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame makes m60904, z160905 and z160957 visible to the lookups
				// below.
				env = env.adjoin((Frame) cframe.getHead());
				// Builds (m60914 (z160915 (m60916 m60904) m36780) (z160917 (m60912 (m60896
				// z127211) (m60916 z160957)))), consing each call's arguments onto nil to form its
				// argument list.
				return env.lookupVariable(xxxx.m60914).apply(env.lookupVariable(xxxx.z160915).apply(env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m36780.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z160917).apply(env.lookupVariable(xxxx.m60912).apply(env.lookupVariable(xxxx.m60896).apply(xxxxx.z127211.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.z160957).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((cframe = z161073(expr, cframe0, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				// Passes z160921 five arguments: TRUE, (m60922 (z160923)), m36780, an m60924 call
				// wrapping z160943, and (m60896 m7352); z160945 inside it receives
				// MUtils.theexecuting applied to the list (m60946) and the value bound to z160957.
				return env.lookupVariable(xxxx.z160921).apply(Globals.TRUE.cross(Compound.consFunc, env.lookupVariable(xxxx.m60922).apply(env.lookupVariable(xxxx.z160923).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m36780.cross(Compound.consFunc, env.lookupVariable(xxxx.m60924).apply(env.lookupVariable(xxxx.z160943).apply(env.lookupVariable(xxxx.m60944).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z160945).apply(MUtils.theexecuting(new Compound(xxxx.m60946, Compound.nil), env.lookupVariable(xxxx.z160957)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m60896).apply(xxxxx.z127211.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m60896).apply(xxxxx.m7352.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if ((cframe = m61074(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// The third clause's matcher returns the incoming frame untouched, adding no bindings.
		/// </summary>
		public Flowable m61074(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// wfeFunctorCheckExpression gives null unless exp is headed by m60920; its argument list
		/// then goes to m61072.
		/// </summary>
		public Flowable z161073(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m60920)) != null)
				return m61072(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m61072(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required: (m60920 x) binds z160957 to x, while (m60920) or
			// (m60920 x y) fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z160957, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable z161071(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z160911)) != null)
				return m61070(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first argument with z161069, then flatmap passes each resulting frame, with
		/// the remaining arguments, env and globals, to call under label 0.
		/// </summary>
		public Flowable m61070(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable b = z161069(exp.car, cframe, env, globals);
				return b.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The arguments left after the m60908 term must number exactly one, bound to z160957 in
		/// the frame from z161069.
		/// </summary>
		public Flowable z161067(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z160957, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable z161069(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m60908)) != null)
				return m61068(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m61068(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (m60908 p q) the frame gains m60904 = p and z160905 = q; any other count fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m60904, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z160905, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// state holds the remaining arguments, environment and globals in that order, and arg is a
		/// frame from z161069; unknown labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0  : 
					result = z161067((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				default : break;
			}
			return result;
		}
	}
}
