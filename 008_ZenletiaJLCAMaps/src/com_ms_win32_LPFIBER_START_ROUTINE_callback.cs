/*
 * Matches one argument expression against a nested pattern and, on success, evaluates a call tree
 * built from the bound parts. apply binds the arguments to xxxx.m12756, and the head of that value
 * is matched against z112789(z112777(a, b), c), binding a as xxxx.z112773, b as xxxx.m12774 and c
 * as xxxx.z112885. Matching runs in stages: the inner z112777 term is matched first, then its
 * frame flows through flatmap into call with label 0, which checks the remaining arguments. If
 * this clause fails, a catch-all clause yields Compound.nil. Globals.FALSE is returned only if
 * both clauses return the empty stream.
 */
namespace Zenletia.JLCA.Maps
{
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;

	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;

	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;

	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;

	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;

	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;

	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;

	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;

	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;


	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;

	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;

	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;

	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;

	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;

	public class com_ms_win32_LPFIBER_START_ROUTINE_callback : ClosureAtom
	{
		public com_ms_win32_LPFIBER_START_ROUTINE_callback(Environment env):base(env)
		{
			
		}

		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env_temp = null;
			env_temp = MUtils.mmpat(xxxx.m12756, args, env);
			return _fn_com_ms_win32_LPFIBER_START_ROUTINE_m13492_1(env_temp, globals);
		}

		public  Flowable _fn_com_ms_win32_LPFIBER_START_ROUTINE_m13492_1(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(xxxx.m12756).getHead();
			Flowable _kablok_result = null;
			Frame base_cframe118 = PairFrame.nil;
				// This matcher's result comes from flatmap, so only its head, the first frame
				// produced, is adjoined.
				if ((_kablok_result = _fn_com_ms_win32_LPFIBER_START_ROUTINE_z113497_2(expr, base_cframe118, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) _kablok_result.getHead());
					return _fn_com_ms_win32_LPFIBER_START_ROUTINE_m13498_3(env, globals);
				}
				else 
					if ((_kablok_result = _fn_com_ms_win32_LPFIBER_START_ROUTINE_z113499_4(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) _kablok_result.getHead());
						// The catch-all clause adds no bindings, so the fixed result Compound.nil
						// comes back.
						return Compound.nil;
					}
			return Globals.FALSE;
		}

		public  Flowable _fn_com_ms_win32_LPFIBER_START_ROUTINE_z113499_4(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public  Flowable _fn_com_ms_win32_LPFIBER_START_ROUTINE_m13498_3(Environment env, Globals globals)
		{
			// Applies z112761 to the value of z113485 for its effect and forces all solutions; the
			// result is discarded.
			env.lookupVariable(xxxx.z112761).apply((env.lookupVariable(xxxx.z113485).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// Call tree: m12792(z112763(z112779(z112773), z11917), z112793(z112779(z112885))).
			// Here z112773 and z112885 are values bound by the first clause, and z11917 is an
			// xxxxx constant.
			return env.lookupVariable(xxxx.m12792).apply(env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (xxxxx.z11917).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z112793).apply(env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112885).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Outer matcher: only a compound with functor xxxx.z112789 passes, and its argument list
		/// goes on to m13496_418.
		/// </summary>
		public  Flowable _fn_com_ms_win32_LPFIBER_START_ROUTINE_z113497_2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112789)) != null)
			{
				Compound _compound = (Compound)exp;
				return _fn_com_ms_win32_LPFIBER_START_ROUTINE_m13496_418(_compound.cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first argument against the inner pattern, then passes each resulting frame
		/// to a continuation for the rest of the list. The state array order, exp.cdr then env then
		/// globals, must match the casts in call. An empty argument list fails at once.
		/// </summary>
		public  Flowable _fn_com_ms_win32_LPFIBER_START_ROUTINE_m13496_418(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable _tmp_149 = _fn_com_ms_win32_LPFIBER_START_ROUTINE_z113495_421(exp.car, cframe, env, globals);
				// The continuation targets this instance, so label 0 in call reaches this class's
				// matcher.
				com_ms_win32_LPFIBER_START_ROUTINE_callback cc = this;
				return _tmp_149.flatmap(new GenericInternalFunction(cc, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream; 
			}
		}

		/// <summary>
		/// Continuation for label 0: cframe already holds z112773 and m12774. For remaining (c) it
		/// adds z112885 = c, giving three bindings. For () or (c d) it returns the empty stream.
		/// </summary>
		public  Flowable _fn_com_ms_win32_LPFIBER_START_ROUTINE_z113493_422(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(xxxx.z112885, (Flowable) exp.car));

				return cframe;
			}

			return KStream.theEmptyStream;
		}

		public  Flowable _fn_com_ms_win32_LPFIBER_START_ROUTINE_z113495_421(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Inner matcher: the first argument must have functor xxxx.z112777.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112777)) != null)
			{
				Compound _compound = (Compound)exp;
				return _fn_com_ms_win32_LPFIBER_START_ROUTINE_m13494_428(_compound.cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		public  Flowable _fn_com_ms_win32_LPFIBER_START_ROUTINE_m13494_428(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (a b) this binds z112773 to a and m12774 to b, stepping exp with cdr between the
			// bindings. Any other length returns the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z112773, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m12774, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry point for GenericInternalFunction. label selects the continuation, state carries
		/// what m13496_418 packed, and arg is the frame from the inner match. Any label other than
		/// 0 returns null.
		/// </summary>
		public  override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0: 
					result = _fn_com_ms_win32_LPFIBER_START_ROUTINE_z113493_422((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
			}

			return result;
		}
	}
}
