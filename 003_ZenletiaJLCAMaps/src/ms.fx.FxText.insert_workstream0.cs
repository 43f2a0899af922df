/*
 * Matches expressions against patterns and checks guard tests, working over streams of results.
 * Matcher methods check an expression's functor, walk its argument list and add bindings to a
 * Frame. They return that frame as the result, or the empty stream on a mismatch. Guard methods
 * adjoin a matched frame to the environment and evaluate a test built from looked-up variables,
 * keeping the frame only when the test is not FALSE. Multi-step matches are chained with flatmap
 * into GenericInternalFunction continuations tagged 6 to 13, which carry the remaining list and
 * context.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_fx_FxText_insert : ClosureAtom
	{
		/// <summary>
		/// Filters one match result through the test in m2562. An empty match or an empty test
		/// gives the empty stream. A single non-FALSE value passes matchresult on unchanged, and a
		/// single FALSE drops it. A test that yields several values is flatmapped into continuation
		/// 13, with matchresult attached.
		/// </summary>
		public Flowable z12565(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable r = null;
			// A non-empty match result is cast to Frame, which is what the binding methods return;
			// adjoining it lets the test read the bound variables.
			r = m2562(env.adjoin((Frame)matchresult), globals);
			if (r == KStream.theEmptyStream)
			r = KStream.theEmptyStream;
			else
			if (r.isSingletonStream())
			if (r != Globals.FALSE)
			r = matchresult;
			else
			r = KStream.theEmptyStream;
			else
			r = r.flatmap(new GenericInternalFunction(this, 13, matchresult));
			return r;
		}
		/// <summary>
		/// Applies the function bound to xxxx.z1103 to a two-element list. The list holds the value
		/// of xxxx.m26 and the result of calling xxxx.z11973 with no arguments. z12551 evaluates
		/// the same expression.
		/// </summary>
		public Flowable m2562(Environment env, Globals globals) { return env.lookupVariable(xxxx.z1103).apply(env.lookupVariable(xxxx.m26).cross(Compound.consFunc, env.lookupVariable(xxxx.z11973).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }
		public Flowable z12563(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// addBinding returns the extended frame, so the result is reassigned and returned; the
			// match result is that frame.
			cframe = cframe.addBinding(new Binding(xxxx.m26, exp));
			return cframe;
		}
		/// <summary>
		/// Same filter shape as z12565, but the test is m2558 and multi-valued results go to
		/// continuation 12.
		/// </summary>
		public Flowable z12561(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable r = null;
			r = m2558(env.adjoin((Frame)matchresult), globals);
			if (r == KStream.theEmptyStream)
			r = KStream.theEmptyStream;
			else
			if (r.isSingletonStream())
			if (r != Globals.FALSE)
			r = matchresult;
			else
			r = KStream.theEmptyStream;
			else
			r = r.flatmap(new GenericInternalFunction(this, 12, matchresult));
			return r;
		}
		/// <summary>
		/// Calls xxxx.z1103 with two arguments: the value of xxxx.z125, and the result of applying
		/// xxxx.z1391 to the list (result of calling xxxx.m2380, xxxxx.m392). z12547 is identical.
		/// </summary>
		public Flowable m2558(Environment env, Globals globals) { return env.lookupVariable(xxxx.z1103).apply(env.lookupVariable(xxxx.z125).cross(Compound.consFunc, env.lookupVariable(xxxx.z1391).apply(env.lookupVariable(xxxx.m2380).apply(Compound.nil, null, globals).cross(Compound.consFunc, xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }
		public Flowable z12559(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z125, exp));
			return cframe;
		}
		/// <summary>
		/// Goes on only when WfeHelper accepts exp with functor xxxx.z131, then matches its
		/// argument list (the cdr); any other shape yields the empty stream.
		/// </summary>
		public Flowable m2556(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z131)) != null)
			return z12555(((Compound)exp).cdr, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one argument: the first must match z12545. Each resulting frame goes with
		/// the remaining arguments to continuation 11. An empty argument list fails.
		/// </summary>
		public Flowable z12555(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			return z12545(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		public Flowable z12543(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument is bound to xxxx.z125 and must pass the m2550 guard before
			// continuation 10 sees the rest of the list.
			if (exp != Compound.nil)
			return m2550(m2548(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument: (a) proceeds, while () and (a b) give the empty stream.
		/// The argument is bound to xxxx.m26 and checked by the m2554 guard.
		/// </summary>
		public Flowable m2546(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			return m2554(m2552(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard with the z12551 test; multi-valued results go to continuation 9.
		/// </summary>
		public Flowable m2554(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable r = null;
			r = z12551(env.adjoin((Frame)matchresult), globals);
			if (r == KStream.theEmptyStream)
			r = KStream.theEmptyStream;
			else
			if (r.isSingletonStream())
			if (r != Globals.FALSE)
			r = matchresult;
			else
			r = KStream.theEmptyStream;
			else
			r = r.flatmap(new GenericInternalFunction(this, 9, matchresult));
			return r;
		}
		public Flowable z12551(Environment env, Globals globals) { return env.lookupVariable(xxxx.z1103).apply(env.lookupVariable(xxxx.m26).cross(Compound.consFunc, env.lookupVariable(xxxx.z11973).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }
		public Flowable m2552(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m26, exp));
			return cframe;
		}
		/// <summary>
		/// Guard with the z12547 test; multi-valued results go to continuation 8.
		/// </summary>
		public Flowable m2550(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable r = null;
			r = z12547(env.adjoin((Frame)matchresult), globals);
			if (r == KStream.theEmptyStream)
			r = KStream.theEmptyStream;
			else
			if (r.isSingletonStream())
			if (r != Globals.FALSE)
			r = matchresult;
			else
			r = KStream.theEmptyStream;
			else
			r = r.flatmap(new GenericInternalFunction(this, 8, matchresult));
			return r;
		}
		public Flowable z12547(Environment env, Globals globals) { return env.lookupVariable(xxxx.z1103).apply(env.lookupVariable(xxxx.z125).cross(Compound.consFunc, env.lookupVariable(xxxx.z1391).apply(env.lookupVariable(xxxx.m2380).apply(Compound.nil, null, globals).cross(Compound.consFunc, xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }
		public Flowable m2548(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z125, exp));
			return cframe;
		}
		public Flowable z12545(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m24)) != null)
			return m2544(((Compound)exp).cdr, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly two arguments: for (p q), xxxx.m20 is bound to p and xxxx.z121 to q. Any
		/// other length returns the empty stream rather than a partial frame.
		/// </summary>
		public Flowable m2544(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m20, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z121, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same functor check as m2556 but for xxxx.m34, passing the argument list to z12541.
		/// </summary>
		public Flowable m2542(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m34)) != null)
			return z12541(((Compound)exp).cdr, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}
		public Flowable z12541(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// m2534 binds the first argument and m2536 filters it. Each surviving frame is handed,
			// with the rest of the list, to continuation 7; an empty list fails.
			if (exp != Compound.nil)
			return m2536(m2534(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		public Flowable m2532(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument, bound by m2538 and filtered by the m2540 guard.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			return m2540(m2538(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard with the z12537 test; multi-valued results go to continuation 6.
		/// </summary>
		public Flowable m2540(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable r = null;
			r = z12537(env.adjoin((Frame)matchresult), globals);
			if (r == KStream.theEmptyStream)
			r = KStream.theEmptyStream;
			else
			if (r.isSingletonStream())
			if (r != Globals.FALSE)
			r = matchresult;
			else
			r = KStream.theEmptyStream;
			else
			r = r.flatmap(new GenericInternalFunction(this, 6, matchresult));
			return r;
		}
	}
}
