/*
 * Maps a call onto one of three forms, tried in order. apply binds the argument list under m20458,
 * and m24392 takes the head of that binding. It first offers the head to m24394, which wants a
 * z120477 functor with two arguments, then to m24396, which wants the same functor with one
 * argument, and finally to z124397. A matcher that fails returns KStream.theEmptyStream. A matcher
 * that succeeds returns a frame, which is adjoined to the environment before the matching body is
 * evaluated. z124397 accepts without examining the expression, so reordering it ahead of the
 * others would hide both rewrites.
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
	public class java_io_NotSerializableException_NotSerializableException : ClosureAtom
	{
		public java_io_NotSerializableException_NotSerializableException(Environment env) : base(
			env)
		{
		}
		/// <summary>
		/// Only args is matched; the exp parameter plays no part. The environment returned by
		/// MUtils.mmpat is what m24392 reads.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, 
			Globals globals)
		{
			Environment evalEnv = null;
			evalEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, 
				env);
			return m24392(evalEnv, globals);
		}
		public Flowable m24392(Environment env, Globals globals)
		{
			// Only the first element bound under m20458 is tested.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// For a two-argument call (a b), the result is z120525 of a one-element list
			// containing m20526 of (z120527(), z120528(m20488(b))), with b reached through the
			// lookup of z120529.
			if ((res = m24394(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The adjoined frame carries z120529, and without it the nested lookup would not
				// see the second argument.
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
				// One-argument form: z120525 of a list holding m20526 of (z120527(), z120528()).
				// Here z120528 gets an empty list, because no second argument exists to pass.
				if ((res = m24396(exp, cframe, env, globals)) != KStream.theEmptyStream)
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
					// z124397 hands back PairFrame.nil untouched. This branch gives Compound.nil
					// unless that frame is the empty stream, and otherwise Globals.FALSE.
					if ((res = z124397(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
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
		public Flowable z124397(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		/// <summary>
		/// The functor check against z120477 gates the one-argument matcher. On success its
		/// argument list, the cdr of the checked expression, goes to z124395.
		/// </summary>
		public Flowable m24396(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp exp2 = null;
			if ((exp2 = WfeHelper.wfeFunctorCheckExpression(exp, 
				((Sexp) (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)))) != 
				null)
				return z124395(((Compound) exp2).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z124395(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts a list of exactly one element. For (a), z120471 is bound to a; an empty list
			// or a longer one fails.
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
		/// Runs the same functor check as m24396 but routes the arguments to the two-argument
		/// matcher z124393.
		/// </summary>
		public Flowable m24394(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp exp2 = null;
			if ((exp2 = WfeHelper.wfeFunctorCheckExpression(exp, 
				((Sexp) (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)))) != 
				null)
				return z124393(((Compound) exp2).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z124393(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length must be exactly 2. The first element goes to z120471 and, after moving to the
			// cdr, the second goes to z120529; three arguments or more fall through to the next
			// form.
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
