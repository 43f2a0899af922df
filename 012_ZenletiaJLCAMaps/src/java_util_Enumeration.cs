/*
 * Defines a closure that binds its argument list to m55802 and then tries two clauses on the head
 * of that list. Each clause accepts any value and adds no bindings. The first calls the function
 * bound to m55806 with a one-item list holding the constant xxxxx.m57244, and the second returns
 * the empty list. Globals.FALSE results only if neither matcher yields a non-empty stream.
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
	public class java_util_Enumeration : ClosureAtom
	{
		public java_util_Enumeration(Env env) : base(env)
		{}

		public override Flowable apply(Compound args,
			Flowable  exp,
			Globals   globals)
		{
			Env env = null;
			// The binding is layered on the environment captured at construction, so lookups in
			// the clauses see both.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802,
				args, this.env);
			return m57242(env, globals);
		}

		public Flowable m57242(Env env, Globals globals)
		{
			// Only the head of the bound argument list is passed to the matchers.
			Sexp obj = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
			Flowable
				rez1 = null;
			Frame
				cf1 = PairFrame.nil;

			if ((rez1 = z157243(obj, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)rez1.getHead());
				// The adjoined frame is the unchanged PairFrame.nil from z157243, so m55806 is
				// found through the argument binding and the captured environment.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55806).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxxx.m57244).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((rez1 = z157245(obj, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)rez1.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		/// <summary>
		/// Both matchers return the frame passed in, ignoring the expression, environment and
		/// globals.
		/// </summary>
		public Flowable z157245(Sexp expr, Frame cframe, Env env, Globals globals) => cframe;

		public Flowable z157243(Sexp expr, Frame cframe, Env env, Globals globals) => cframe;

	}
}
