/*
 * Defines a closure that matches the head of its argument list against three clauses in order. The
 * first is a nested pattern: functor z155823 wrapping exactly one compound with functor z155819
 * and two arguments. The second is functor m55836 with no arguments, and the third is a catch-all.
 * Bindings from a matcher chain collect in one frame, which is adjoined to the environment before
 * the chosen body runs. If no matcher yields a non-empty stream, Globals.FALSE is returned.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Env         = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame       = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame   = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding     = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Flowable    = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream     = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using IF          = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Sexp        = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Atom        = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
	using Compound    = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using MUtils      = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper   = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	public class java_util_Dictionary_size : ClosureAtom
	{
		public java_util_Dictionary_size(Env env) : base(env)
		{}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Env env = null;
			// The argument list is bound to m55802 on top of the environment captured at
			// construction.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802, args, this.env);
			return m57214(env, globals);
		}

		public Flowable m57214(Env env, Globals globals)
		{
			Sexp obj = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
			Flowable rez1 = null;
			Frame    cf1  = PairFrame.nil;
			// Clause order matters: the first matcher returning anything other than the empty
			// stream decides which body runs.
			if ((rez1 = m57218(obj, cf1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)rez1.getHead());
				// Reads z155815, which is bound to the first inner argument, wraps it in a
				// one-item list and applies z155831. That result and the constant xxxxx.m1414 then
				// form a two-item list passed to m55830. Example: the head (z155823 (z155819 k v))
				// binds z155815 to k and m55816 to v, so z155831 receives (k).
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55830).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155831).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155815).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxxx.m1414).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((rez1 = m57220(obj, cf1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)rez1.getHead());
				// Reached only when the head is the m55836 functor with no arguments; z155859 is
				// then called with an empty argument list.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155859).apply(Compound.nil, null, globals);
			}
			else if ((rez1 = z157221(obj, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)rez1.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all matcher: returns the frame it is given without inspecting the head.
		/// </summary>
		public Flowable z157221(Sexp expr, Frame cframe, Env env, Globals globals) => cframe;

		public Flowable m57220(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			// A null result means the functor is not m55836; otherwise the remaining argument list
			// must be empty.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55836)) != null) return z157219(((Compound)exp).cdr, cframe, env,
				globals); else return KStream.theEmptyStream;
		}

		public Flowable z157219(Compound exp, Frame cframe, Env env, Globals globals)
		{
			// Only an empty argument list is accepted, so a head such as (m55836 x) falls through
			// to the catch-all.
			if (exp == Compound.nil) return cframe; else return KStream.theEmptyStream;
		}

		public Flowable m57218(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155823)) != null) return z157217(((Compound)exp).cdr, cframe, env,
				globals); else return KStream.theEmptyStream;
		}

		public Flowable z157217(Compound exp, Frame cframe, Env env, Globals globals)
		{
			// Requires exactly one argument and passes that argument itself, not the list, to the
			// inner pattern m57216, threading the same frame through.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return m57216(exp.car, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable m57216(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155819)) != null) return z157215(((Compound)exp).cdr, cframe, env,
				globals); else return KStream.theEmptyStream;
		}

		public Flowable z157215(Compound exp, Frame cframe, Env env, Globals globals)
		{
			// The inner argument list must have length 2. Its first element is bound to z155815
			// and its second to m55816; a list of 1 or 3 elements yields the empty stream, and the
			// whole first clause fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155815, (Flowable)exp.car));
				exp    = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55816, (Flowable)exp.car));
				exp    = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
