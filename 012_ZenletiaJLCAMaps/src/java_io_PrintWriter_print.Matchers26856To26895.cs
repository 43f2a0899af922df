/*
 * Pattern matchers over s-expressions: each functor matcher checks an expression's head symbol
 * with WfeHelper.wfeFunctorCheckExpression and passes the argument list to an argument matcher,
 * which adds xxxx bindings to the frame it was given. A successful match returns the extended
 * Frame as the Flowable result, and a failed one returns KStream.theEmptyStream, so callers
 * compare against that stream. Single-argument matchers also run a guard: the frame is adjoined to
 * the environment, a test built on the function bound to xxxx.z126803 is evaluated, and its
 * outcome decides whether the frame survives. Multi-argument matches continue through flatmap with
 * GenericInternalFunction, whose numeric index selects the continuation within this class.
 */
using Zenletia.JLCA;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx;

namespace Zenletia.JLCA.Maps
{
	public partial class java_io_PrintWriter_print : ClosureAtom
	{
		/// <summary>
		/// Guard paired with z126895. It calls the function bound to xxxx.z126893 with no
		/// arguments, conses the value bound to xxxx.m26802 in front of that result through cross
		/// with Compound.consFunc, and applies the xxxx.z126803 function to that two-element list.
		/// The environment must already bind xxxx.m26802.
		/// </summary>
		public Flowable m26894(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z126803).apply(env.lookupVariable(xxxx.m26802).cross(Compound.consFunc, env.lookupVariable(xxxx.z126893).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z126895(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binding the whole argument cannot fail, so the frame is always returned and never
			// the empty stream.
			cframe = cframe.addBinding(new Binding(xxxx.m26802, exp));
			return cframe;
		}
		public Flowable m26892(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the head is not xxxx.z126745; on a hit the cdr holds only the
			// arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z126745)) != null) return z126891( ((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z126891(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required: for (f a b), xxxx.z126741 gets a and xxxx.m26742
			// gets b, while one or three arguments yield the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z126741, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m26742, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable m26888(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m26752)) != null) return z126887( ((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z126887(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a one-element list matches: (x) passes, but () fails the nil test and (x y)
			// fails the cdr test.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return m26886(m26884(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable m26886(Flowable matchresult, Environment env, Globals globals)
		{
			// A failed inner match returns at once, so the guard is never evaluated against a
			// missing frame.
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else 
			{
				Flowable processResult = null;
				// The cast relies on a non-empty match result being the Frame returned by m26884.
				processResult = z126883(env.adjoin((Frame) matchresult), globals);
				// Three outcomes: an empty guard rejects; a single non-FALSE value keeps the
				// original frame rather than the guard value; a multi-valued guard is resolved per
				// value by internal function 14, which receives the frame.
				if (processResult == KStream.theEmptyStream) processResult = KStream.theEmptyStream;
				else if (processResult.isSingletonStream())
					if (processResult != Globals.FALSE) processResult = matchresult;
					else processResult = KStream.theEmptyStream;
				else processResult = processResult.flatmap(new GenericInternalFunction(this, 14, matchresult));
				return processResult;
			}
		}
		public Flowable z126883(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z126803).apply(env.lookupVariable(xxxx.m26802).cross(Compound.consFunc, env.lookupVariable(xxxx.m26876).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m26884(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m26802, exp));
			return cframe;
		}
		public Flowable m26882(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m26748)) != null) return z126881( ((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z126881(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list never matches under xxxx.m26748.
			if (exp != Compound.nil)
				return z126875(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));
			else return KStream.theEmptyStream;
		}
		public Flowable z126873(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same one-element rule as z126887, used for a later argument position.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return m26880(m26878(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m26880(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else 
			{
				Flowable processResult = null;
				// The guard sees the bindings from m26878 because the frame is adjoined before
				// evaluation.
				processResult = z126877(env.adjoin((Frame) matchresult), globals);
				if (processResult == KStream.theEmptyStream) processResult = KStream.theEmptyStream;
				else if (processResult.isSingletonStream())
					if (processResult != Globals.FALSE) processResult = matchresult;
					else processResult = KStream.theEmptyStream;
				else processResult = processResult.flatmap(new GenericInternalFunction(this, 12, matchresult));
				return processResult;
			}
		}
		public Flowable z126877(Environment env, Globals globals)
		{
			// Same test as z126883, also calling xxxx.m26876 for the second element.
			return env.lookupVariable(xxxx.z126803).apply(env.lookupVariable(xxxx.m26802).cross(Compound.consFunc, env.lookupVariable(xxxx.m26876).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m26878(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m26802, exp));
			return cframe;
		}
		public Flowable z126875(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z126745)) != null) return m26874( ((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m26874(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (f a b), a binds to xxxx.z126741 and b to xxxx.m26742; any other length gives
			// the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z126741, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m26742, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable z126871(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m26752)) != null) return m26870( ((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m26870(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The argument is bound by z126867 and then filtered by z126869.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return z126869(z126867(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable z126869(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else 
			{
				Flowable processResult = null;
				processResult = m26866(env.adjoin((Frame) matchresult), globals);
				if (processResult == KStream.theEmptyStream) processResult = KStream.theEmptyStream;
				else if (processResult.isSingletonStream())
					if (processResult != Globals.FALSE) processResult = matchresult;
					else processResult = KStream.theEmptyStream;
				else processResult = processResult.flatmap(new GenericInternalFunction(this, 11, matchresult));
				return processResult;
			}
		}
		public Flowable m26866(Environment env, Globals globals)
		{
			// Differs from the other guards only in calling the function bound to xxxx.z126859.
			return env.lookupVariable(xxxx.z126803).apply(env.lookupVariable(xxxx.m26802).cross(Compound.consFunc, env.lookupVariable(xxxx.z126859).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z126867(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m26802, exp));
			return cframe;
		}
		public Flowable z126865(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m26748)) != null) return m26864( ((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m26864(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return m26858(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
			else return KStream.theEmptyStream;
		}
		public Flowable m26856(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the single argument through z126861 and filters the frame through z126863.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return z126863(z126861(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z126863(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else 
			{
				Flowable processResult = null;
				// Guard m26860 is evaluated in the environment extended by the new frame.
				processResult = m26860(env.adjoin((Frame) matchresult), globals);
				if (processResult == KStream.theEmptyStream) processResult = KStream.theEmptyStream;
				else if (processResult.isSingletonStream())
					if (processResult != Globals.FALSE) processResult = matchresult;
					else processResult = KStream.theEmptyStream;
				else processResult = processResult.flatmap(new GenericInternalFunction(this, 9, matchresult));
				return processResult;
			}
		}
	}
}
