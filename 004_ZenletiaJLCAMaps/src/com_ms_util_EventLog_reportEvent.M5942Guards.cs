/*
 * Generated pattern-matching steps with guards over Kablok s-expressions. Each step turns an
 * expression and a binding frame into a stream of frames, and KStream.theEmptyStream means no
 * match. Binder methods add one variable to the frame, and structural matchers check a functor or
 * a list shape. Guard methods evaluate a predicate in the environment extended by a candidate
 * frame, then keep, drop or fan out that frame. List matchers consume one element per step and
 * chain onward through flatmap with a GenericInternalFunction that captures the rest of the list,
 * env and globals. Every predicate body looks up the function bound to xxxx.z15809 and applies it
 * to a cons list built with Compound.consFunc and ending in Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_util_EventLog_reportEvent : ClosureAtom
	{
		/// <summary>
		/// Predicate read by a guard: it applies z15809 to two items. These are the value of m5656,
		/// which z15943 binds, and the result of applying z15827 to the list (m5828 applied to
		/// (z11573), m154).
		/// </summary>
		public Flowable m5942(Environment env, Globals globals)
		{
			return (env.lookupVariable(xxxx.z15809).apply(env.lookupVariable(xxxx.m5656).cross(Compound.consFunc, env.lookupVariable(xxxx.z15827).apply(env.lookupVariable(xxxx.m5828).apply(xxxxx.z11573.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m154.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
		}
		/// <summary>
		/// Binder with no test: it returns the frame produced by addBinding with m5656 bound to exp
		/// and never the empty stream.
		/// </summary>
		public Flowable z15943(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m5656, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Guard on m5938. An empty input gives an empty output. A single result other than
		/// Globals.FALSE passes the original frame through unchanged, while a single FALSE drops
		/// it. A multi-valued result is flatmapped with GenericInternalFunction 40, which receives
		/// the original frame.
		/// </summary>
		public Flowable z15941(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			{
				Flowable fw = null;
				// Adjoining the frame lets the predicate see matcher bindings; m5938 reads z15655,
				// which z15939 binds.
				fw = m5938(env.adjoin((Frame)matchresult), globals);
				if (fw == KStream.theEmptyStream) fw = KStream.theEmptyStream;
				else if (fw.isSingletonStream()) if (fw != Globals.FALSE) fw = matchresult; else fw = KStream.theEmptyStream; else fw = fw.flatmap(new GenericInternalFunction(this, 40, new Object[1] { matchresult }));
				return fw;
			}
		}
		/// <summary>
		/// Predicate: applies z15809 to the value of z15655 and the result of calling z15821 with
		/// no arguments.
		/// </summary>
		public Flowable m5938(Environment env, Globals globals)
		{
			return (env.lookupVariable(xxxx.z15809).apply(env.lookupVariable(xxxx.z15655).cross(Compound.consFunc, env.lookupVariable(xxxx.z15821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
		}
		public Flowable z15939(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z15655, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Same guard shape as z15941, testing z15933 and using continuation 39.
		/// </summary>
		public Flowable m5936(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			{
				Flowable fw = null;
				fw = z15933(env.adjoin((Frame)matchresult), globals);
				if (fw == KStream.theEmptyStream) fw = KStream.theEmptyStream;
				else if (fw.isSingletonStream()) if (fw != Globals.FALSE) fw = matchresult; else fw = KStream.theEmptyStream; else fw = fw.flatmap(new GenericInternalFunction(this, 39, new Object[1] { matchresult }));
				return fw;
			}
		}
		/// <summary>
		/// Predicate: applies z15809 to z15637, bound by m5934, and the result of calling m5810
		/// with no arguments.
		/// </summary>
		public Flowable z15933(Environment env, Globals globals)
		{
			return (env.lookupVariable(xxxx.z15809).apply(env.lookupVariable(xxxx.z15637).cross(Compound.consFunc, env.lookupVariable(xxxx.m5810).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
		}
		public Flowable m5934(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z15637, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Same guard shape, testing m5928 and using continuation 38.
		/// </summary>
		public Flowable z15931(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			{
				Flowable fw = null;
				fw = m5928(env.adjoin((Frame)matchresult), globals);
				if (fw == KStream.theEmptyStream) fw = KStream.theEmptyStream;
				else if (fw.isSingletonStream()) if (fw != Globals.FALSE) fw = matchresult; else fw = KStream.theEmptyStream; else fw = fw.flatmap(new GenericInternalFunction(this, 38, new Object[1] { matchresult }));
				return fw;
			}
		}
		/// <summary>
		/// Predicate: like z15933, but its first argument is m5636, bound by z15929.
		/// </summary>
		public Flowable m5928(Environment env, Globals globals)
		{
			return (env.lookupVariable(xxxx.z15809).apply(env.lookupVariable(xxxx.m5636).cross(Compound.consFunc, env.lookupVariable(xxxx.m5810).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
		}
		public Flowable z15929(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m5636, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Matches only when WfeHelper.wfeFunctorCheckExpression accepts exp for functor z15635.
		/// The argument list (cdr) then goes to z15925, and anything else yields the empty stream.
		/// </summary>
		public Flowable m5926(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z15635)) != null) return z15925(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z15925(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. For (f a b), z15631 gets a and m5632 gets b, so
			// one or three arguments fail.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(xxxx.z15631, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m5632, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same functor check for m5644; its arguments go to the list matcher m5922.
		/// </summary>
		public Flowable z15923(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m5644)) != null) return m5922(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable m5922(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-empty list matches its head via m5900 and filters it through m5902. It then
			// flatmaps continuation 37 with the tail, env and globals, while an empty list fails.
			if (exp != Compound.nil) return (m5902(m5900(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 37, new Object[3] { exp.cdr, env, globals })));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same element step using z15905 and z15907, continuing with 36.
		/// </summary>
		public Flowable m5898(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) return (z15907(z15905(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 36, new Object[3] { exp.cdr, env, globals })));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same element step using m5910 and m5912, continuing with 35.
		/// </summary>
		public Flowable z15903(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) return (m5912(m5910(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 35, new Object[3] { exp.cdr, env, globals })));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same element step using z15915 and z15917, continuing with 34.
		/// </summary>
		public Flowable m5908(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) return (z15917(z15915(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 34, new Object[3] { exp.cdr, env, globals })));
			return KStream.theEmptyStream;
		}
		public Flowable z15913(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Final element step: the list must hold exactly one item, so leftover elements fail.
			// That item is bound by z15919 and checked by z15921.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return (z15921(z15919(exp.car, cframe, env, globals), env, globals));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard for the final element, testing m5918 and using continuation 33.
		/// </summary>
		public Flowable z15921(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			{
				Flowable fw = null;
				fw = m5918(env.adjoin((Frame)matchresult), globals);
				if (fw == KStream.theEmptyStream) fw = KStream.theEmptyStream;
				else if (fw.isSingletonStream()) if (fw != Globals.FALSE) fw = matchresult; else fw = KStream.theEmptyStream; else fw = fw.flatmap(new GenericInternalFunction(this, 33, new Object[1] { matchresult }));
				return fw;
			}
		}
		/// <summary>
		/// Predicate shaped like m5942, but its first argument is z15833 and its inner call applies
		/// m5834 to no arguments.
		/// </summary>
		public Flowable m5918(Environment env, Globals globals)
		{
			return (env.lookupVariable(xxxx.z15809).apply(env.lookupVariable(xxxx.z15833).cross(Compound.consFunc, env.lookupVariable(xxxx.z15827).apply(env.lookupVariable(xxxx.m5834).apply(Compound.nil, null, globals).cross(Compound.consFunc, xxxxx.m154.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
		}
		/// <summary>
		/// Binds z15833, the variable that m5918 reads.
		/// </summary>
		public Flowable z15919(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z15833, (Flowable)exp));
			return cframe;
		}
	}
}
