/*
 * Matches s-expressions against fixed patterns and yields a stream of binding frames, with the
 * empty stream meaning no match. The functor checks (m78108, z178105) strip a head symbol and pass
 * on the argument list. Most list walkers bind one element to a pattern variable, then pass the
 * extended frame through a guard that evaluates a predicate in the environment joined with that
 * frame. A guard keeps the frame when the predicate gives a single value other than FALSE, and
 * drops it when the result is FALSE or empty. When the predicate yields several values, the guard
 * passes the frame on through a numbered continuation. Frames move forward by flatmap, so each
 * match result is filtered before the rest of the list is looked at.
 */
using System;
using Convert = System.Convert;
using String = System.String;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public partial class java_sql_ResultSet_getDate:ClosureAtom
	{
		/// <summary>
		/// Binds the head of a non-empty list to z177679 and filters that frame with the m78110
		/// guard. For every surviving frame, it then hands the tail, env and globals to
		/// continuation 16. An empty list (nil) gives no match, not success.
		/// </summary>
		public Flowable m78106(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp != Compound.nil)?z178113(z178111(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals })):KStream.theEmptyStream;
		}

		public Flowable z178109(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a list of exactly one element, so trailing items and nil both fail. For
			// example, (a) binds a to m77694 and is then guarded by m78114, while (a b) yields the
			// empty stream.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return z178117(z178115(exp.car, cframe, env, globals), env, globals);
			else
				return (KStream.theEmptyStream);
		}

		/// <summary>
		/// Guard for frames from z178115. It evaluates m78114 with the frame's bindings visible, so
		/// the predicate can read the value just bound to m77694.
		/// </summary>
		public Flowable z178117(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult != KStream.theEmptyStream)
			{
			Flowable __Flowable;
				__Flowable = m78114(env.adjoin((Frame)matchresult), globals);
				// An empty predicate result rejects the match, just as FALSE does below.
				if (__Flowable == KStream.theEmptyStream)
					__Flowable = KStream.theEmptyStream;
				else if (__Flowable.isSingletonStream())
				{
					// This is a reference comparison against the shared Globals.FALSE. Any other
					// single value, including non-boolean ones, counts as true and keeps the
					// original frame rather than the predicate value.
					if (__Flowable != Globals.FALSE)
						__Flowable = matchresult;
					else
						__Flowable = KStream.theEmptyStream;
				}
				else
                {
					// For several predicate values, the original frame is captured so that
					// continuation 15 handles each value; the frame is not returned directly here.
					Flowable __Flowable_4 = __Flowable;
					__Flowable = __Flowable_4.flatmap((InternalFunction)new GenericInternalFunction(this, 15, new object[] { matchresult }));
                }
				return __Flowable;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Applies the function bound to z177587 to a two-element list: the current value of
		/// m77694, and the result of calling m77588 with m78058 as its only argument.
		/// </summary>
		public Flowable m78114(Environment env, Globals globals)
		{
			return (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m78058.cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}

		public Flowable z178115(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Adding the binding has no failure path here, so this step returns a frame and the
			// guard that follows does the filtering.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, (Flowable)exp));
			return cframe;
		}

		public Flowable z178113(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult != KStream.theEmptyStream)
			{
			Flowable __Flowable;
				// The predicate sees the z177679 binding made by z178111, because the match frame
				// is adjoined to env first.
				__Flowable = m78110(env.adjoin((Frame)matchresult), globals);
				if (__Flowable == KStream.theEmptyStream)
					__Flowable = KStream.theEmptyStream;
				else if (__Flowable.isSingletonStream())
				{
					if (__Flowable != Globals.FALSE)
						__Flowable = matchresult;
					else
						__Flowable = KStream.theEmptyStream;
				}
				else
                {
					Flowable __Flowable_4 = __Flowable;
					// Continuation 14 receives the frame when the predicate yields more than one
					// value.
					__Flowable = __Flowable_4.flatmap((InternalFunction)new GenericInternalFunction(this, 14, new object[] { matchresult }));
                }
				return __Flowable;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable m78110(Environment env, Globals globals)
		{
			// Same shape as m78114, but it reads z177679 and passes m880 to m77588.
			return (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880.cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}

		public Flowable z178111(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, (Flowable)exp));
			return cframe;
		}

		public Flowable m78108(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when exp is not headed by m77416; otherwise the
			// cdr of the returned compound holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null)
				return z178107(((Compound)exp).cdr, cframe, env, globals);
			else
				return (KStream.theEmptyStream);
		}

		public Flowable z178107(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. (f x y) binds x to m77412 and y to z177413,
			// while (f x) or (f x y z) gives the empty stream. No guard runs on this pattern.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return (KStream.theEmptyStream);
		}

		public Flowable z178105(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same functor test as m78108, but for z177423, and the arguments go to the guarded
			// walker m78104.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)) != null)
				return m78104(((Compound)exp).cdr, cframe, env, globals);
			else
				return (KStream.theEmptyStream);
		}

		public Flowable m78104(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Like m78106, but the head is guarded by m78096 and the tail continues through
			// continuation 13.
			return (exp != Compound.nil)?z178099(z178097(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals })):KStream.theEmptyStream;
		}

		public Flowable z178095(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Single-element tail check, as in z178109, binding the element to m77694 and guarding
			// with m78100.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return z178103(z178101(exp.car, cframe, env, globals), env, globals);
			else
				return (KStream.theEmptyStream);
		}

		public Flowable z178103(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult != KStream.theEmptyStream)
			{
			Flowable __Flowable;
				// Evaluated against env joined with the frame, so m78100 reads the m77694 binding
				// from z178101.
				__Flowable = m78100(env.adjoin((Frame)matchresult), globals);
				if (__Flowable == KStream.theEmptyStream)
					__Flowable = KStream.theEmptyStream;
				else if (__Flowable.isSingletonStream())
				{
					if (__Flowable != Globals.FALSE)
						__Flowable = matchresult;
					else
						__Flowable = KStream.theEmptyStream;
				}
				else
                {
					Flowable __Flowable_4 = __Flowable;
					// Continuation 12 carries the frame when the predicate yields several values.
					__Flowable = __Flowable_4.flatmap((InternalFunction)new GenericInternalFunction(this, 12, new object[] { matchresult }));
                }
				return __Flowable;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable m78100(Environment env, Globals globals)
		{
			// Builds the same call as m78114: z177587 applied to m77694's value and m77588 applied
			// to m78058.
			return (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m78058.cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}

		public Flowable z178101(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, (Flowable)exp));
			return cframe;
		}

		public Flowable z178099(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult != KStream.theEmptyStream)
			{
			Flowable __Flowable;
				__Flowable = m78096(env.adjoin((Frame)matchresult), globals);
				if (__Flowable == KStream.theEmptyStream)
					__Flowable = KStream.theEmptyStream;
				else if (__Flowable.isSingletonStream())
				{
					if (__Flowable != Globals.FALSE)
						__Flowable = matchresult;
					else
						__Flowable = KStream.theEmptyStream;
				}
				else
                {
					Flowable __Flowable_4 = __Flowable;
					// Continuation 11 carries the frame when the predicate yields several values.
					__Flowable = __Flowable_4.flatmap((InternalFunction)new GenericInternalFunction(this, 11, new object[] { matchresult }));
                }
				return __Flowable;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable m78096(Environment env, Globals globals)
		{
			// Applies the function bound to z177587 to z177679's value and to the result of
			// calling m77604 with an empty argument list.
			return (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}

		public Flowable z178097(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, (Flowable)exp));
			return cframe;
		}
	}
}
