/*
 * Matches an expression whose functor is xxxx.m26748 and yields a stream of binding frames, where
 * the empty stream means no match. z128867 checks the functor and passes the argument list to
 * m28866. m28866, z128849 and m28852 each match the head element and defer the tail to a flatmap
 * continuation that carries a local id, the remaining list, env and globals. Elements are bound
 * into the frame by one-line binders, then filtered by guards. Each guard runs a test in env
 * adjoined with that frame and drops the frame when the test yields FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public partial class java_io_Writer_write : ClosureAtom
	{
		/// <summary>
		/// Calls the function bound to z126803 with a list built by consing onto nil: the value of
		/// z127193, then the result of calling m26842 with no arguments. The returned stream is the
		/// test outcome that a guard inspects.
		/// </summary>
		public Flowable m28878(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).
				apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127193).
				cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26842).
				apply(Compound.nil, null, globals).
				cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Extends cframe with z127193 bound to the matched expression and returns that frame as
		/// the match result. exp is not inspected, so this step never rejects on its own.
		/// </summary>
		public Flowable z128879(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127193, 
				(Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard that keeps or drops a match frame according to the test m28874, which runs with
		/// the frame's bindings visible.
		/// </summary>
		public Flowable z128877(Flowable matchresult, Environment env, Globals globals)
		{
			// An empty match result has no frame to test, so it stays empty.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result = null;
			// The cast assumes a non-empty match result is a single Frame, which adjoin puts in
			// front of env so the test sees the fresh bindings.
			result = m28874(env.adjoin((Frame)matchresult), globals);
			// Three outcomes. An empty test result gives no match. A single value keeps the frame
			// unless it is FALSE, so a singleton TRUE returns matchresult unchanged. Several
			// values are each passed through continuation 7, which is given matchresult.
			if (result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if (result.isSingletonStream())
				if (result != Globals.FALSE)
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			else
				result = result.flatmap(new GenericInternalFunction(
					this, 
					7, 
					new object[] { matchresult }));
			return result;
		}
		/// <summary>
		/// Same test shape as m28878, but on the value of z127115.
		/// </summary>
		public Flowable m28874(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).
				apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127115).
				cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26842).
				apply(Compound.nil, null, globals).
				cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the matched expression to z127115 in cframe and returns the extended frame.
		/// </summary>
		public Flowable z128875(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127115, 
				(Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Same guard logic as z128877, but tests with z128869 and sends multi-valued results to
		/// continuation 6.
		/// </summary>
		public Flowable m28872(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result = null;
			result = z128869(env.adjoin((Frame)matchresult), globals);
			if (result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if (result.isSingletonStream())
				if (result != Globals.FALSE)
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			else
				result = result.flatmap(new GenericInternalFunction(
					this, 
					6, 
					new object[] { matchresult }));
			return result;
		}
		/// <summary>
		/// Unlike m28874, the second list element is nested: m26910 is applied to the list (result
		/// of z126825 with no arguments, constant xxxxx.m984). That result follows the value of
		/// z127109 in the list given to z126803.
		/// </summary>
		public Flowable z128869(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).
				apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127109).
				cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26910).
				apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126825).
				apply(Compound.nil, null, globals).
				cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.m984).
				cross((InternalFunction) Compound.consFunc, ((Flowable) Compound.nil))), null, globals).
				cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the matched expression to z127109 in cframe and returns the extended frame.
		/// </summary>
		public Flowable m28870(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127109, 
				(Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// A null return from wfeFunctorCheckExpression is treated as a functor mismatch. Otherwise
		/// the cdr of the returned compound, its argument list, is matched from the first element.
		/// </summary>
		public Flowable z128867(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26748)) != null)
				return m28866(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument with z128851, then flatmaps each element of that stream
		/// through continuation 5 to match the tail. An empty argument list gives the empty stream,
		/// which counts as no match.
		/// </summary>
		public Flowable m28866(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result__ = z128851(exp.car, cframe, env, globals);
				java_io_Writer_write __self = this;
				int __local_id = 5;
				// The continuation gets the tail, env and globals by array position, so this order
				// and size must match what id 5 expects.
				object[] __extra = new object[3];
				__extra[0]= exp.cdr;
				__extra[1]= env;
				__extra[2]= globals;
				return result__.flatmap(new GenericInternalFunction(__self,
					__local_id,
					__extra));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the head to z127109 with m28854 before the guard m28856 runs, so the test can read
		/// that variable. Surviving frames continue with the tail through id 4, and an empty list
		/// gives no match.
		/// </summary>
		public Flowable z128849(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result__ = m28856(m28854(exp.car, cframe, env, globals), env, globals);
				java_io_Writer_write __self = this;
				int __local_id = 4;
				object[] __extra = new object[3];
				__extra[0]= exp.cdr;
				__extra[1]= env;
				__extra[2]= globals;
				return result__.flatmap(new GenericInternalFunction(__self,
					__local_id,
					__extra));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same pattern as z128849 for z127115: it binds with z128859, guards with z128861 and
		/// continues through id 3.
		/// </summary>
		public Flowable m28852(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result__ = z128861(z128859(exp.car, cframe, env, globals), env, globals);
				java_io_Writer_write __self = this;
				int __local_id = 3;
				object[] __extra = new object[3];
				__extra[0]= exp.cdr;
				__extra[1]= env;
				__extra[2]= globals;
				return result__.flatmap(new GenericInternalFunction(__self,
					__local_id,
					__extra));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a one-element list. For (a), a is bound to z127193 and the frame is tested
		/// by z128865. An empty list or (a b) gives the empty stream.
		/// </summary>
		public Flowable z128857(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z128865(z128863(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard for the last element: it tests with m28862 and sends multi-valued results to
		/// continuation 2, keeping matchresult.
		/// </summary>
		public Flowable z128865(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result = null;
			result = m28862(env.adjoin((Frame)matchresult), globals);
			if (result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if (result.isSingletonStream())
				if (result != Globals.FALSE)
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			else
				result = result.flatmap(new GenericInternalFunction(
					this, 
					2, 
					new object[] { matchresult }));
			return result;
		}
		/// <summary>
		/// Same test as m28878: it applies z126803 to the value of z127193 and the result of
		/// m26842.
		/// </summary>
		public Flowable m28862(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).
				apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127193).
				cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26842).
				apply(Compound.nil, null, globals).
				cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the last element to z127193 so that m28862 can read it.
		/// </summary>
		public Flowable z128863(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127193, 
				(Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard for the z127115 binding: it tests with m28858, and continuation 1 handles
		/// multi-valued results.
		/// </summary>
		public Flowable z128861(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result = null;
			result = m28858(env.adjoin((Frame)matchresult), globals);
			if (result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if (result.isSingletonStream())
				if (result != Globals.FALSE)
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			else
				result = result.flatmap(new GenericInternalFunction(
					this, 
					1, 
					new object[] { matchresult }));
			return result;
		}
		/// <summary>
		/// Same test as m28874 on z127115, run after z128859 has bound it.
		/// </summary>
		public Flowable m28858(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).
				apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127115).
				cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26842).
				apply(Compound.nil, null, globals).
				cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the element to z127115 for the guard z128861.
		/// </summary>
		public Flowable z128859(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127115, 
				(Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard for the z127109 binding: it tests with z128853, and continuation 0 handles
		/// multi-valued results.
		/// </summary>
		public Flowable m28856(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result = null;
			result = z128853(env.adjoin((Frame)matchresult), globals);
			if (result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if (result.isSingletonStream())
				if (result != Globals.FALSE)
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			else
				result = result.flatmap(new GenericInternalFunction(
					this, 
					0, 
					new object[] { matchresult }));
			return result;
		}
		/// <summary>
		/// Same nested test as z128869 on z127109.
		/// </summary>
		public Flowable z128853(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).
				apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127109).
				cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26910).
				apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126825).
				apply(Compound.nil, null, globals).
				cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.m984).
				cross((InternalFunction) Compound.consFunc, ((Flowable) Compound.nil))), null, globals).
				cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the element to z127109 for the guard m28856.
		/// </summary>
		public Flowable m28854(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127109, 
				(Flowable) exp));
			return cframe;
		}
	}
}
