/*
 * Defines two closures that the Kablok evaluator calls with an argument list. Each binds the list
 * to the pattern variable m55802, takes the list's head, and tries its clauses in a fixed order.
 * The first clause whose matcher returns something other than KStream.theEmptyStream adjoins its
 * frame to the environment and produces the result. If no matcher succeeds, the result is
 * Globals.FALSE.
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

	/// <summary>
	/// Both clauses here accept any head and bind nothing; the first returns a call result, the
	/// second the empty list.
	/// </summary>
	public class java_util_EmptyStackException : ClosureAtom
	{
		public java_util_EmptyStackException(Env env) : base(env)
		{}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Env env = null;
			// mmpat binds the incoming argument list to m55802 on top of the environment captured
			// at construction (this.env), and that environment is what the clauses below read
			// from.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802, args, this.env);
			return m57226(env, globals);
		}

		public Flowable m57226(Env env, Globals globals)
		{
			// Only the first element of the bound list is matched; further arguments are never
			// examined by the clauses.
			Sexp obj = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
			Flowable
				rez1 = null;
			Frame
				cf1 = PairFrame.nil;
			// The clauses run in order and the first non-empty result decides the body, so
			// reordering the if/else chain changes which value is returned.
			if ((rez1 = z157227(obj, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)rez1.getHead());
				// Looks up m55806 and applies it to a one-item list, made by combining the
				// constant xxxxx.m57228 with Compound.nil through consFunc.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55806).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxxx.m57228).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((rez1 = z157229(obj, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)rez1.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		/// <summary>
		/// This matcher and z157227 ignore the expression, environment and globals and return the
		/// frame they are given, so they add no bindings.
		/// </summary>
		public Flowable z157229(Sexp expr, Frame cframe, Env env, Globals globals) => cframe;

		public Flowable z157227(Sexp expr, Frame cframe, Env env, Globals globals) => cframe;

	}

	/// <summary>
	/// Accepts a head whose functor is z155823 with exactly one argument and builds its result from
	/// several looked-up functions; any other head takes the nil fallback.
	/// </summary>
	public class java_util_EmptyStackException_EmptyStackException : ClosureAtom
	{
		public java_util_EmptyStackException_EmptyStackException(Env env) : base(env)
		{}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Env env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802, args, this.env);
			return m57234(env, globals);
		}

		public Flowable m57234(Env env, Globals globals)
		{
			Sexp obj = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
			Flowable rez1 = null;
			Frame cf1 = PairFrame.nil;
			if ((rez1 = m57236(obj, cf1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(  (Frame)rez1.getHead());
				// The calls run from the inside out. m55870 and z155833 are each applied with no
				// arguments, and their results form a two-item list passed to z155829. That
				// result, wrapped in a one-item list, is then passed to z155869.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155869).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155829).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55870).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155833).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,	Compound.nil), null, globals);
			}
			else if ((rez1 = z157237(obj, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)rez1.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		public Flowable z157237(Sexp expr, Frame cframe, Env env, Globals globals) => cframe;

		public Flowable m57236(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp lacks functor z155823; otherwise the
			// cdr, the argument list, goes to the arity check.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155823)) != null) return z157235(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}

		public Flowable z157235(Compound exp, Frame cframe, Env env, Globals globals)
		{
			// Exactly one argument: for a head (f a) the cdr is (a), non-nil with a nil tail, so
			// m55816 is bound to a; (f) and (f a b) yield the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55816, (Flowable)exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

	}
}
