/*
 * Matches s-expressions against rule patterns and returns the binding frame for each successful
 * match, or the empty stream on failure. The functor checkers test the head of a compound and pass
 * its argument list on. The list walkers match the first element, filter it through a guard, and
 * give the rest of the list to a numbered internal continuation. A guard adjoins the match frame
 * to the environment and evaluates a test built from looked-up functions. A frame is kept only
 * when that test does not come out empty or false. Every step takes the frame produced by the step
 * before it.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	
	
	
	public partial class com_ms_dll_DllLib_write2:ClosureAtom
	{
		/// <summary>
		/// Guard for the binding made by m66286: it runs the test in z166285 and keeps the match
		/// result unless the test rejects it.
		/// </summary>
		public Flowable  m66288(Flowable matchresult, Environment env, Globals globals)
		{
			// Once an earlier step has failed, the test is skipped and the failure passes on
			// unchanged.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable tmpResult;
				// The match frame is adjoined to the environment so that the test's variable
				// lookups see the values bound during matching.
				tmpResult = z166285(env.adjoin((Frame) matchresult), globals);
				// The cast to object makes this a reference-identity test against the shared empty
				// stream, so no overloaded equality is used. With one result, FALSE rejects the
				// match and any other value returns the original frame. With several results,
				// continuation 22 receives each of them together with the frame.
				if ((System.Object) tmpResult == (System.Object) KStream.theEmptyStream)
					tmpResult = KStream.theEmptyStream;
				else if (tmpResult.isSingletonStream())
					tmpResult = (tmpResult == Globals.FALSE) ? KStream.theEmptyStream : matchresult;
				else
					tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 22, new Object[]{matchresult}));
				return tmpResult;
			}
		}
		
		/// <summary>
		/// Looks up a function variable and applies it to a two-element list. The first element is
		/// a bound variable's value; the second is another function applied to a one-element list,
		/// which is built by consing a constant onto nil.
		/// </summary>
		public Flowable  z166285(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m65018).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z14487).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the whole expression to a pattern variable without testing its shape, then returns
		/// the extended frame as a one-frame match result.
		/// </summary>
		public Flowable  m66286(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, exp));
			return cframe;
		}
		
		public Flowable  z166283(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check returns null when the expression does not have the expected head.
			// Otherwise its argument list, the cdr, is matched against the pattern's arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null)
				return m66282(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  m66282(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are accepted. For example, (f a b) binds a and then b, while
			// (f a) or (f a b c) fails with the empty stream.
			if (exp.Length() == 2)
			{
				// Each addBinding returns a new frame, so it is reassigned each time and later
				// bindings extend earlier ones.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  m66280(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The same head check as z166283, against a different functor constant, with the
			// arguments going to z166279.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)
				return z166279(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  z166279(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Matches the first list element through z166267 and its guard z166269. For each
				// surviving frame, continuation 21 is called with the rest of the list, so for (x
				// y z) it receives (y z). An empty list fails.
				return z166269(z166267(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 21, new Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  z166265(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The same walk as z166279, using the binder m66272 with its guard m66274 and
				// continuation 20.
				return m66274(m66272(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 20, new Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  m66270(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a list with exactly one element, which makes this the final step of a
			// list walk. A longer list fails here.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m66278(m66276(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The same guard pattern as m66288, running the test z166275 and calling continuation 19
		/// when that test yields several results.
		/// </summary>
		public Flowable  m66278(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable tmpResult;
				tmpResult = z166275(env.adjoin((Frame) matchresult), globals);
				if ((System.Object) tmpResult == (System.Object) KStream.theEmptyStream)
					tmpResult = KStream.theEmptyStream;
				else if (tmpResult.isSingletonStream())
					tmpResult = (tmpResult == Globals.FALSE) ? KStream.theEmptyStream : matchresult;
				else
					tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 19, new Object[]{matchresult}));
				return tmpResult;
			}
		}
		
		public Flowable  z166275(Environment env, Globals globals)
		{
			// The test takes the value bound by m66276 as its first argument and a zero-argument
			// function call as its second.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64788).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable  m66276(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Binds the last list element without testing it; the guard m66278 applies the real
			// condition.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, exp));
			return cframe;
		}
		
		public Flowable  m66274(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable tmpResult;
				// Runs the test z166271 on the frame from m66272; continuation 18 handles a test
				// with several results.
				tmpResult = z166271(env.adjoin((Frame) matchresult), globals);
				if ((System.Object) tmpResult == (System.Object) KStream.theEmptyStream)
					tmpResult = KStream.theEmptyStream;
				else if (tmpResult.isSingletonStream())
					tmpResult = (tmpResult == Globals.FALSE) ? KStream.theEmptyStream : matchresult;
				else
					tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 18, new Object[]{matchresult}));
				return tmpResult;
			}
		}
		
		public Flowable  z166271(Environment env, Globals globals)
		{
			// The test takes the value bound by m66272 and a zero-argument call of a function that
			// m66266 also uses.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable  m66272(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, exp));
			return cframe;
		}
		
		/// <summary>
		/// The guard for z166267, with continuation 17. It follows the same empty, FALSE and
		/// many-result rules as m66288.
		/// </summary>
		public Flowable  z166269(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable tmpResult;
				tmpResult = m66266(env.adjoin((Frame) matchresult), globals);
				if ((System.Object) tmpResult == (System.Object) KStream.theEmptyStream)
					tmpResult = KStream.theEmptyStream;
				else if (tmpResult.isSingletonStream())
					tmpResult = (tmpResult == Globals.FALSE) ? KStream.theEmptyStream : matchresult;
				else
					tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 17, new Object[]{matchresult}));
				return tmpResult;
			}
		}
		
		public Flowable  m66266(Environment env, Globals globals)
		{
			// The same function is applied as in z166285, but to the variable bound by z166267 and
			// the zero-argument call also used in z166271.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the same variable as m66286, so the tests that read that variable see whichever
		/// element either binder matched.
		/// </summary>
		public Flowable  z166267(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, exp));
			return cframe;
		}
		
		public Flowable  m66264(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null)
				return z166263(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  z166263(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Unlike the other list walkers, this one applies no guard here. The first
				// element's match result from m66248 goes straight to continuation 16 along with
				// the rest of the list.
				return m66248(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  m66246(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Matches the head through z166251, guarded by z166253, and passes each surviving
				// frame and the tail to continuation 15.
				return z166253(z166251(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 15, new Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  z166249(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Matches the head through m66256, guarded by m66258, and passes each surviving
				// frame and the tail to continuation 14.
				return m66258(m66256(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 14, new Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  m66254(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The one-element final step for its walk: it binds through m66260 and then filters
			// with the guard m66262.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m66262(m66260(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  m66262(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable tmpResult;
				// The test z166259 runs in the environment extended by the match frame; a result
				// with several values goes to continuation 13 along with that frame.
				tmpResult = z166259(env.adjoin((Frame) matchresult), globals);
				if ((System.Object) tmpResult == (System.Object) KStream.theEmptyStream)
					tmpResult = KStream.theEmptyStream;
				else if (tmpResult.isSingletonStream())
					tmpResult = (tmpResult == Globals.FALSE) ? KStream.theEmptyStream : matchresult;
				else
					tmpResult = tmpResult.flatmap(new GenericInternalFunction(this, 13, new Object[]{matchresult}));
				return tmpResult;
			}
		}
	}
}
