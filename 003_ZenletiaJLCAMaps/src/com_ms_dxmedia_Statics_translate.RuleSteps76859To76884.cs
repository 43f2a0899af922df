/*
 * These are pattern-matching and guard steps for this closure, built on Kablok streams and frames.
 * A matcher checks an expression's head against a functor and splits its arguments into frame
 * bindings. A guard then evaluates a test in the environment adjoined with that frame. An empty
 * stream means no match, and a Frame returned as a Flowable is one set of bindings. When a step
 * yields several solutions, the rest of the work runs through flatmap with a numbered
 * GenericInternalFunction continuation. z176879 is a rule body: it forces two calls for their
 * effects, then builds its result from bound variables.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;

using Atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_Statics_translate: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Guard after a binder such as m76882. A failed match passes straight through as empty.
		/// Otherwise it runs z176881 in env adjoined with the match frame. An empty result drops
		/// the match. A singleton result keeps the frame unless that result is the Globals.FALSE
		/// object itself. Any other result is flatmapped through continuation 38, with the frame
		/// captured.
		/// </summary>
		public Flowable m76884(Flowable matchresult, Environment env, Globals globals)
		{    
			// Reference check: only the shared empty-stream instance counts as failure here, and
			// the frame cast below relies on this early return.
			if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; 	
			Flowable rightStream = null;
			// The cast assumes any non-empty matchresult is a Frame, which the binders in this
			// class return.
			rightStream = z176881(env.adjoin((Frame) matchresult), globals);
			if(rightStream == KStream.theEmptyStream)
				rightStream = KStream.theEmptyStream;
			else
			if(rightStream.isSingletonStream())
				if (rightStream != Globals.FALSE) 
					rightStream = matchresult;
				else 
					rightStream = KStream.theEmptyStream;
			else
					rightStream = (Flowable) rightStream.flatmap(new GenericInternalFunction(this, 38, matchresult));
			return rightStream;
		}

		/// <summary>
		/// Guard test: applies the function bound to m66744 to a two-element list. The list holds
		/// the value of z166743 and the result of applying z166745 to the one-element list of
		/// constant m71278.
		/// </summary>
		public Flowable z176881(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278.cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)	), (Flowable) null, globals);
		/// <summary>
		/// Binds the whole expression to z166743 without inspecting it, so it always succeeds and
		/// returns the extended frame as the match result.
		/// </summary>
		public Flowable m76882(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable) exp)); 
			return cframe;
		}
		/// <summary>
		/// Both forceAllSolutions calls drain their streams before the return expression runs, so
		/// their effects happen first and their values are discarded.
		/// </summary>
		public Flowable z176879(Environment env, Globals globals)
		{	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Builds nested applications innermost first. m66732 gets the result of z166821 called
			// with no arguments. z166731 is then applied three times, each adding one constant:
			// m66822, z166823, then m76880. m66766 finally receives that value paired with the
			// m66768 result on the z166795 result of z166743.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)	), (Flowable) null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)	), (Flowable) null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m76880.cross(Compound.consFunc, Compound.nil)	), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)	), (Flowable) null, globals);
		}
		/// <summary>
		/// A null result from the functor check means the head is not m66754, so nothing matches;
		/// on success only the argument list is matched further.
		/// </summary>
		public Flowable m76878(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return z176877(((Compound)		exp).cdr, cframe, env, globals); 
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument with m76872 and hands each resulting frame to continuation
		/// 37, along with the remaining arguments. An empty argument list never matches.
		/// </summary>
		public Flowable z176877(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp == Compound.nil) 
				return KStream.theEmptyStream;
			return m76872(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 37, exp.cdr, env, globals));
		}
		/// <summary>
		/// Accepts only a one-element list. For example, (x) binds z166743 to x and runs guard
		/// m76876, while () or (x y) yields the empty stream.
		/// </summary>
		public Flowable m76870(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if((exp != Compound.nil && exp.cdr == Compound.nil) != false)	return m76876(m76874(exp.car, cframe, env, globals), env, globals); else  return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same guard shape as m76884, using test z176873 and continuation 36.
		/// </summary>
		public Flowable m76876(Flowable matchresult, Environment env, Globals globals)
		{    
			if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; 	
			Flowable rightStream = null;
			rightStream = z176873(env.adjoin((Frame) matchresult), globals);
			if(rightStream == KStream.theEmptyStream)
				rightStream = KStream.theEmptyStream;
			else
			if(rightStream.isSingletonStream())
				if (rightStream != Globals.FALSE) 
					rightStream = matchresult;
				else 
					rightStream = KStream.theEmptyStream;
			else
					rightStream = (Flowable) rightStream.flatmap(new GenericInternalFunction(this, 36, matchresult));
			return rightStream;
		}

		/// <summary>
		/// Same test expression as z176881: m66744 over the z166743 value and z166745 applied to
		/// m71278.
		/// </summary>
		public Flowable z176873(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278.cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)	), (Flowable) null, globals);
		/// <summary>
		/// Unconditional binder, identical in effect to m76882.
		/// </summary>
		public Flowable m76874(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable) exp)); 
			return cframe;
		}
		/// <summary>
		/// Checks that the head is the functor m66778, then requires exactly two arguments through
		/// z176871.
		/// </summary>
		public Flowable m76872(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return z176871(((Compound)		exp).cdr, cframe, env, globals); 
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Length must be exactly 2. For example, (a b) binds z166775 to a and z166751 to b, while
		/// (a) or (a b c) yields the empty stream. The binding order follows the argument order.
		/// </summary>
		public Flowable z176871(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp.Length() == 2)			{	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable) exp.car)); 
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable) exp.car)); 
				exp = exp.cdr;
				return cframe; 			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Functor check against z166783; a match passes the argument list to m76868.
		/// </summary>
		public Flowable z176869(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return m76868(((Compound)		exp).cdr, cframe, env, globals); 
			return KStream.theEmptyStream;
		}
		public Flowable m76868(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp == Compound.nil) 
				return KStream.theEmptyStream;
			// The first argument goes through z176861 and its result through z176863. Each
			// surviving frame continues via continuation 35 with the remaining arguments; an empty
			// list fails.
			return z176863(z176861(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 35, exp.cdr, env, globals));
		}
		/// <summary>
		/// One-element list only: the single element is bound to z167125 by z176865, then filtered
		/// by guard z176867.
		/// </summary>
		public Flowable z176859(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if((exp != Compound.nil && exp.cdr == Compound.nil) != false)	return z176867(z176865(exp.car, cframe, env, globals), env, globals); else  return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same guard shape as m76884, using test m76864 and continuation 34.
		/// </summary>
		public Flowable z176867(Flowable matchresult, Environment env, Globals globals)
		{    
			if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; 	
			Flowable rightStream = null;
			rightStream = m76864(env.adjoin((Frame) matchresult), globals);
			if(rightStream == KStream.theEmptyStream)
				rightStream = KStream.theEmptyStream;
			else
			if(rightStream.isSingletonStream())
				if (rightStream != Globals.FALSE) 
					rightStream = matchresult;
				else 
					rightStream = KStream.theEmptyStream;
			else
					rightStream = (Flowable) rightStream.flatmap(new GenericInternalFunction(this, 34, matchresult));
			return rightStream;
		}

		/// <summary>
		/// Guard test: applies m66744 to the value of z167125 and the result of calling z167177
		/// with no arguments.
		/// </summary>
		public Flowable m76864(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)	), (Flowable) null, globals);
		/// <summary>
		/// Unconditional binder for z167125; the guard z176867 decides whether the frame survives.
		/// </summary>
		public Flowable z176865(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable) exp)); 
			return cframe;
		}
	}
}
