/*
 * Matches list-shaped expressions against patterns. Walker methods step through a Compound list,
 * bind an element to a named variable in the Frame, and then run a guard that evaluates a
 * predicate in the environment extended by that frame. A guard turns the predicate's stream into a
 * match result: an empty stream means no match, a single non-FALSE value passes the frame through,
 * and a longer stream is continued with flatmap. Walkers hand the list's tail, with env and
 * globals, to a GenericInternalFunction tagged with a number on this object, so later steps run
 * for each surviving frame. An empty list yields the empty stream.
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
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dll_DllLib_copy : ClosureAtom
	{
		/// <summary>
		/// Binds the head under xxxx.z164557, filters that frame with the z165133 guard, then
		/// continues with tag 149 on the tail for every frame that passes.
		/// </summary>
		public Flowable m65148(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return z165133(z165131(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 149, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same walk as m65148, but the head is bound under xxxx.m64558 and checked by the m65138
		/// guard; the tail goes to tag 148.
		/// </summary>
		public Flowable z165129(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return m65138(m65136(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 148, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Guard for frames that carry xxxx.m64708. A frame that arrives as the empty stream is
		/// rejected at once. If the predicate yields one value, any value other than Globals.FALSE
		/// returns matchresult unchanged, so its bindings survive, and FALSE drops the frame.
		/// </summary>
		public Flowable z165147(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable testResult = null;
			// A non-empty matchresult is used as a Frame here; adjoining it puts the new binding
			// in scope for the lookups inside m65144.
			testResult = m65144((env.adjoin((Frame)matchresult)), globals);
			if (testResult == KStream.theEmptyStream)
			{
				testResult = KStream.theEmptyStream;
			}
			else
			if (testResult.isSingletonStream())
			{
				if (testResult != Globals.FALSE)
				{
					testResult = matchresult;
				}
				else
				{
					testResult = KStream.theEmptyStream;
				}
			}
			else
			{
				// The predicate produced several values, so each one is handled through tag 146,
				// which also receives the frame.
				testResult = testResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 146, matchresult));
			}
			return testResult;
		}

		/// <summary>
		/// Calls the function bound to xxxx.z164689 with a two-element argument list: the value of
		/// xxxx.m64708, then the result of calling xxxx.z164697 with no arguments. The list is
		/// built by chaining cross with consFunc and ending in Compound.nil.
		/// </summary>
		public Flowable m65144(Environment env, Globals globals) => env.lookupVariable(xxxx.z164689)
			.apply(env.lookupVariable(xxxx.m64708)
			.cross(Compound.consFunc, env
			.lookupVariable(xxxx.z164697)
			.apply(Compound.nil, null, globals)
			.cross(Compound.consFunc, Compound.nil)), null, globals);

		/// <summary>
		/// The frame returned by addBinding is the one passed on, and it is also the Flowable the
		/// guard receives.
		/// </summary>
		public Flowable z165145(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m64708, exp));
			return cframe;
		}

		/// <summary>
		/// Guard for xxxx.z164703, built like z165147 but using predicate m65140 and tag 145 for
		/// multi-valued results.
		/// </summary>
		public Flowable z165143(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable testResult = null;
			testResult = m65140((env.adjoin((Frame)matchresult)), globals);
			if (testResult == KStream.theEmptyStream)
			{
				testResult = KStream.theEmptyStream;
			}
			else
			if (testResult.isSingletonStream())
			{
				if (testResult != Globals.FALSE)
				{
					testResult = matchresult;
				}
				else
				{
					testResult = KStream.theEmptyStream;
				}
			}
			else
			{
				testResult = testResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 145, matchresult));
			}
			return testResult;
		}

		public Flowable m65140(Environment env, Globals globals) => env.lookupVariable(xxxx.z164689)
			.apply(env.lookupVariable(xxxx.z164703)
			.cross(Compound.consFunc, env
			.lookupVariable(xxxx.z164697)
			.apply(Compound.nil, null, globals)
			.cross(Compound.consFunc, Compound.nil)), null, globals);

		/// <summary>
		/// Extends the frame with xxxx.z164703 bound to the element.
		/// </summary>
		public Flowable z165141(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z164703, exp));
			return cframe;
		}

		/// <summary>
		/// Accepts only a one-element list. For (a) it binds a and runs the guard; for nil or (a b)
		/// it returns the empty stream.
		/// </summary>
		public Flowable z165139(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			return z165147(z165145(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Guard for the xxxx.m64558 binding, using predicate z165135 and tag 144.
		/// </summary>
		public Flowable m65138(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable testResult = null;
			testResult = z165135((env.adjoin((Frame)matchresult)), globals);
			if (testResult == KStream.theEmptyStream)
			{
				testResult = KStream.theEmptyStream;
			}
			else
			if (testResult.isSingletonStream())
			{
				if (testResult != Globals.FALSE)
				{
					testResult = matchresult;
				}
				else
				{
					testResult = KStream.theEmptyStream;
				}
			}
			else
			{
				testResult = testResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 144, matchresult));
			}
			return testResult;
		}

		/// <summary>
		/// The second argument is nested: it is the result of calling xxxx.z164690 on a list made
		/// of xxxx.z164742 called with no arguments, followed by xxxxx.m392.
		/// </summary>
		public Flowable z165135(Environment env, Globals globals) => env.lookupVariable(xxxx.z164689)
			.apply(env.lookupVariable(xxxx.m64558)
			.cross(Compound.consFunc, env
			.lookupVariable(xxxx.m64690)
			.apply(env.lookupVariable(xxxx.m64742)
			.apply(Compound.nil, null, globals)
			.cross(Compound.consFunc, ((Sexp)xxxxx.m392)
			.cross(Compound.consFunc, Compound.nil)), null, globals)
			.cross(Compound.consFunc, Compound.nil)), null, globals);
		

		public Flowable m65136(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m64558, exp));
			return cframe;
		}

		/// <summary>
		/// Walker that binds the head under xxxx.z164703 through z165141 and z165143, then passes
		/// the tail to tag 147.
		/// </summary>
		public Flowable m65134(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return z165143(z165141(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 147, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Guard for xxxx.z164557, using predicate m65130 and tag 143.
		/// </summary>
		public Flowable z165133(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable testResult = null;
			testResult = m65130((env.adjoin((Frame)matchresult)), globals);
			if (testResult == KStream.theEmptyStream)
			{
				testResult = KStream.theEmptyStream;
			}
			else
			if (testResult.isSingletonStream())
			{
				if (testResult != Globals.FALSE)
				{
					testResult = matchresult;
				}
				else
				{
					testResult = KStream.theEmptyStream;
				}
			}
			else
			{
				testResult = testResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 143, matchresult));
			}
			return testResult;
		}

		public Flowable m65130(Environment env, Globals globals) => env.lookupVariable(xxxx.z164689)
			.apply(env.lookupVariable(xxxx.z164557)
			.cross(Compound.consFunc, env
			.lookupVariable(xxxx.z164697)
			.apply(Compound.nil, null, globals)
			.cross(Compound.consFunc, Compound.nil)), null, globals);
		

		/// <summary>
		/// Binds xxxx.z164557 to the element and returns the extended frame.
		/// </summary>
		public Flowable z165131(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z164557, exp));
			return cframe;
		}

		/// <summary>
		/// Entry point. The expression must pass the functor check against xxxx.z164561. A null
		/// result means no match. Otherwise the result is treated as a Compound and its argument
		/// list, the cdr, is walked.
		/// </summary>
		public Flowable m65128(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.z164561)) != null ? z165127(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument is matched by z165107. Every frame that method produces is then
		/// continued with tag 142 over the remaining arguments.
		/// </summary>
		public Flowable z165127(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return z165107(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 142, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the head through m65110 and filters it with m65112, then continues with tag 141.
		/// </summary>
		public Flowable z165105(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return m65112(m65110(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 141, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the head through z165115 and guards it with z165117, then continues with tag 140.
		/// </summary>
		public Flowable m65108(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return z165117(z165115(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 140, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the head through m65120 and guards it with m65122, then continues with tag 139.
		/// </summary>
		public Flowable z165113(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return m65122(m65120(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 139, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Like z165139, this requires exactly one remaining element, bound through m65124 and
		/// checked by m65126.
		/// </summary>
		public Flowable m65118(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			return m65126(m65124(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Guard that evaluates predicate z165123 against the adjoined frame. A multi-valued result
		/// continues through tag 138.
		/// </summary>
		public Flowable m65126(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable testResult = null;
			testResult = z165123((env.adjoin((Frame)matchresult)), globals);
			if (testResult == KStream.theEmptyStream)
			{
				testResult = KStream.theEmptyStream;
			}
			else
			if (testResult.isSingletonStream())
			{
				if (testResult != Globals.FALSE)
				{
					testResult = matchresult;
				}
				else
				{
					testResult = KStream.theEmptyStream;
				}
			}
			else
			{
				testResult = testResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 138, matchresult));
			}
			return testResult;
		}
	}
}
