/*
 * Rewrites a call into one of three forms by trying patterns in a fixed order. apply binds the
 * incoming argument list under m20458, and m24392 tests the head of that binding first with
 * m24394/z124393 (two arguments), then with m24396/z124395 (one argument), then with z124397. Each
 * matcher returns either a frame of bindings or KStream.theEmptyStream. On a match the frame is
 * adjoined to the environment, so the chosen body can look up the names the matcher bound. The
 * fallback z124397 does not inspect the expression, so it must stay last.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class java_io_NotActiveException_NotActiveException : ClosureAtom
	{
		public java_io_NotActiveException_NotActiveException(Environment env) : base(
			env)
		{
		}
		/// <summary>
		/// The exp parameter is not read. Matching works only on args, and m24392 is called with
		/// the environment returned by MUtils.mmpat rather than with the closure's own env.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, 
			Globals globals)
		{
			Environment evalEnv = null;
			evalEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, 
				env);
			return z124375(evalEnv, globals);
		}
		public Flowable z124375(Environment env, Globals globals)
		{
			// Only the head of the bound argument list is taken, and the matchers below examine
			// that value alone.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// First form: a z120477 functor with exactly two arguments. It yields z120525 applied
			// to a one-element list holding m20526 of (z120527(), z120528(m20488(z120529))), where
			// z120529 is the second argument.
			if ((res = z124377(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame is what lets the later lookup of z120529 find the matched
				// argument instead of searching only the outer environment.
				env = env.adjoin((Frame) res.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120525).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120527).apply((Compound) Compound.nil, null, globals).cross(
					(InternalFunction) Compound.consFunc, env.lookupVariable(
						pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(
								env.lookupVariable(
									pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross(
										(InternalFunction) Compound.consFunc, 
										(Flowable) Compound.nil), null, globals).cross(
											(InternalFunction) Compound.consFunc, 
											(Flowable) Compound.nil), null, globals).cross(
												(InternalFunction) Compound.consFunc, 
												(Flowable) Compound.nil)), null, 
					globals).cross((InternalFunction) Compound.consFunc, 
					(Flowable) Compound.nil), null, globals);
			}
			else
			{
				// Second form: the same functor with exactly one argument. It produces the same
				// shape as the first form, except that z120528 is called with an empty list.
				if ((res = z124379(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) res.getHead());
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120525).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120527).apply((Compound) Compound.nil, null, globals).cross(
						(InternalFunction) Compound.consFunc, env.lookupVariable(
							pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply((Compound) Compound.nil, null, globals).cross(
								(InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross(
									(InternalFunction) Compound.consFunc, 
									(Flowable) Compound.nil), null, globals);
				}
				else
				{
					// m24380 returns the frame it is given without looking at exp. This branch
					// therefore yields Compound.nil unless that frame is the empty stream, in
					// which case it yields Globals.FALSE.
					if ((res = m24380(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) res.getHead());
						return Compound.nil;
					}
					else
					{
						return Globals.FALSE;
					}
				}
			}
		}
		public Flowable m24380(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		/// <summary>
		/// Passes the argument list (the cdr of the checked expression) to m24378 only when
		/// WfeHelper.wfeFunctorCheckExpression accepts exp against z120477. A null check result
		/// gives the empty stream.
		/// </summary>
		public Flowable z124379(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp exp2 = null;
			if ((exp2 = WfeHelper.wfeFunctorCheckExpression(exp, 
				((Sexp) (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)))) != 
				null)
				return m24378(((Compound) exp2).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m24378(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument means a non-nil list whose cdr is nil. For (a), z120471 is
			// bound to a; () and (a b) both fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(
					pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, (Flowable) (exp.car)));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs the same functor test as z124379 but hands the arguments to the two-argument
		/// matcher m24376.
		/// </summary>
		public Flowable z124377(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp exp2 = null;
			if ((exp2 = WfeHelper.wfeFunctorCheckExpression(exp, 
				((Sexp) (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)))) != 
				null)
				return m24376(((Compound) exp2).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m24376(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (a b), z120471 is bound to a and, after stepping to the cdr, z120529 is bound to
			// b. Any other length returns the empty stream, so z124375 moves on to the
			// one-argument form.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(
					pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
					pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, (Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
