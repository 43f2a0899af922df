/*
 * Matches s-expressions against fixed functor patterns, binding pattern variables into frames and
 * returning a stream of frames, where the empty stream means no match. Entry matchers check the
 * head functor with WfeHelper.wfeFunctorCheckExpression, then pass the argument list to
 * arity-checking binders that bind arguments in order. Guard steps adjoin a matched frame to the
 * environment and apply the function bound to xxxx.z1103 to a two-element list; a FALSE result
 * drops that frame. Multi-result steps are chained by flatmap through GenericInternalFunction
 * objects that carry the remaining arguments, env and globals.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_fx_FxText_insert : ClosureAtom
	{
		/// <summary>
		/// Builds the list (value of m26, result of calling the function bound to z11973 with no
		/// arguments) and applies the z1103 function to it. The lookups only see the match bindings
		/// because callers adjoin the matched frame to env first.
		/// </summary>
		public Flowable z12537(Environment env, Globals globals) => env.lookupVariable(xxxx.z1103).apply(env.lookupVariable(xxxx.m26).cross(Compound.consFunc, env.lookupVariable(xxxx.z11973).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		/// <summary>
		/// Binds the whole expression to m26; the extended frame itself is returned as a one-result
		/// stream. The result of addBinding is kept because the frame comes back through the return
		/// value.
		/// </summary>
		public Flowable m2538(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m26, exp));
			return cframe;
		}

		/// <summary>
		/// Filters a match through the z12537 guard: a failed match returns the empty stream before
		/// the guard runs, so the cast to Frame only happens on a real frame.
		/// </summary>
		public Flowable m2536(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable output = null;
			output = z12533(env.adjoin((Frame) matchresult), globals);
			// A singleton result acts as a boolean: Globals.FALSE gives the empty stream, and any
			// other value keeps matchresult. A result with several values is flatmapped through
			// internal function 5, which is given matchresult.
			if (output == KStream.theEmptyStream) output = KStream.theEmptyStream; else if (output.isSingletonStream()) output = output != Globals.FALSE ? matchresult : KStream.theEmptyStream; else
				output = output.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
			return output;
		}

		public Flowable z12533(Environment env, Globals globals) => env.lookupVariable(xxxx.z1103).apply(env.lookupVariable(xxxx.z125).cross(Compound.consFunc, env.lookupVariable(xxxx.m2380).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable m2534(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z125, exp));
			return cframe;
		}

		public Flowable z12531(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a compound headed by functor z131 proceeds; its argument list (the cdr) goes to
			// m2530.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z131)) != null) return m2530(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable m2530(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails. Otherwise the first argument must match m2520, and
			// each resulting frame is continued by internal function 4 with the remaining
			// arguments.
			if (exp != Compound.nil) return m2520(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals })); return KStream.theEmptyStream;
		}

		public Flowable m2518(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first element is bound to z125 and filtered by the z12525 guard before internal
			// function 3 handles the rest; nil gives no match.
			if (exp != Compound.nil) return z12525(z12523(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals })); return KStream.theEmptyStream;
		}

		public Flowable z12521(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a one-element list matches: (x) binds m26 to x and is then filtered by z12529,
			// while nil or (x y) fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return z12529(z12527(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same filter as m2536, using guard m2526 and continuation 2 for multi-value results.
		/// </summary>
		public Flowable z12529(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable output = null;
			output = m2526(env.adjoin((Frame) matchresult), globals);
			if (output == KStream.theEmptyStream) output = KStream.theEmptyStream; else if (output.isSingletonStream()) output = output != Globals.FALSE ? matchresult : KStream.theEmptyStream; else
				output = output.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
			return output;
		}

		public Flowable m2526(Environment env, Globals globals) => env.lookupVariable(xxxx.z1103).apply(env.lookupVariable(xxxx.m26).cross(Compound.consFunc, env.lookupVariable(xxxx.z11973).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable z12527(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m26, exp));
			return cframe;
		}

		/// <summary>
		/// Same filter shape, using guard m2522 (z125 and the z11973-free pair) and continuation 1.
		/// </summary>
		public Flowable z12525(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable output = null;
			output = m2522(env.adjoin((Frame) matchresult), globals);
			if (output == KStream.theEmptyStream) output = KStream.theEmptyStream; else if (output.isSingletonStream()) output = output != Globals.FALSE ? matchresult : KStream.theEmptyStream; else
				output = output.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
			return output;
		}

		public Flowable m2522(Environment env, Globals globals) => env.lookupVariable(xxxx.z1103).apply(env.lookupVariable(xxxx.z125).cross(Compound.consFunc, env.lookupVariable(xxxx.m2380).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		public Flowable z12523(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z125, exp));
			return cframe;
		}

		public Flowable m2520(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a compound headed by m24 and binds its arguments through z12519.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m24)) != null) return z12519(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable z12519(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required: (a b) binds m20 to a, then z121 to b; any other
			// length fails. Each cdr step advances exp to the next argument.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m20, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z121, exp.car));
				exp = exp.cdr;
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		public Flowable z12517(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m34)) != null) return m2516(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable m2516(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly four arguments: (p q r s) binds z125=p, m26=q, z127=r, m28=s; any other
			// length gives the empty stream.
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z125, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z127, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m28, exp.car));
				exp = exp.cdr;
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		public Flowable m2514(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z131)) != null) return z12513(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable z12513(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same shape as m2530 but matches the first argument with m2512 and continues with
			// internal function 0.
			if (exp != Compound.nil) return m2512(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals })); return KStream.theEmptyStream;
		}

		public Flowable m2510(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same four-argument binder as m2516, used without a functor check of its own.
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z125, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z127, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m28, exp.car));
				exp = exp.cdr;
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		public Flowable m2512(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a compound headed by m24, then hands its argument list to z12511.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m24)) != null) return z12511(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
	}
}//namespace Zenletia.JLCA.Maps
