/*
 * Implements a callable closure that matches one argument against five clauses tried in order and
 * returns the result of the first clause that matches. apply binds the argument under z158819, and
 * z159351 runs the clause matchers against it. Each matcher returns a frame of bindings on success
 * or KStream.theEmptyStream on failure. Results may be streams, so later match steps are chained
 * with flatmap through GenericInternalFunction objects whose integer labels route back into call.
 * Two term shapes recur: a z158839 term whose first argument is a two-argument z158835 term, and a
 * z158847 term with one argument; each shape is tried first with a guard built from z12919 and
 * then with one built from z12947.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure atom whose behaviour lives in apply, plus call, which is where the deferred match
	/// steps created by flatmap resume.
	/// </summary>
	public class java_util_Properties_list:ClosureAtom
	{
		/// <summary>
		/// The environment goes to ClosureAtom; the class declares no fields, so each apply works
		/// only from the frames it builds.
		/// </summary>
		public java_util_Properties_list(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			var env = null as Environment;
			// mmpat matches args against the pattern z158819, starting from a null environment;
			// the Environment it yields holds the binding that z159351 reads back as the match
			// target.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819,args,env) as Environment;
			return z159351(env,globals);
		}
		public Flowable z159351(Environment env, Globals globals)
		{
			// Only the head of the bound value is used, and this same target is offered to every
			// clause.
			var target = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819).getHead();
			// Each clause starts from the empty frame PairFrame.nil, so bindings made by a failed
			// clause never reach the next one.
			var frame = PairFrame.nil as Frame;
			Flowable matchresult;
			if((matchresult = m59360(target, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Clause 1 matches a z158839 term with two arguments: the first is a two-argument
				// z158835 term and the second passes the z12919 guard. Only the first frame of the
				// result stream is adjoined, and m58874 is then looked up in the extended
				// environment.
				env = env.adjoin(matchresult.getHead() as Frame);
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58874);
			}
			else if((matchresult = m59366(target, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Clause 2 matches a z158847 term with exactly one argument that passes the z12919
				// guard; the value of m58848 is then applied to an empty argument list.
				env = env.adjoin(matchresult.getHead() as Frame);
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848).apply(Compound.nil as Compound, null, globals);
			}
			else if((matchresult = z159375(target, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Clause 3 has the same shape as clause 1 but checks its second argument with the
				// z12947 guard.
				env = env.adjoin(matchresult.getHead() as Frame);
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58874);
			}
			else if((matchresult = z159381(target, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Clause 4 has the same shape as clause 2 but uses the z12947 guard.
				env = env.adjoin(matchresult.getHead() as Frame);
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848).apply(Compound.nil as Compound, null, globals);
			}
			else if((matchresult = m59382(target, PairFrame.nil as Frame, env, globals)) != KStream.theEmptyStream)
			{
				// m59382 returns the frame it receives, so this last clause matches whenever that
				// empty frame is not the empty stream, and its result is the empty list.
				env = env.adjoin(matchresult.getHead() as Frame);
				return Compound.nil as Compound;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Makes no test on expr; the incoming frame is returned as the success value.
		/// </summary>
		public Flowable m59382(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Rejects any target that is not a z158847 term; otherwise it passes the argument list
		/// after the functor to m59380.
		/// </summary>
		public Flowable z159381(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var t0 = null as Sexp;
			if((t0 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) != null)
				return m59380((t0 as Compound).cdr as Compound, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, meaning a non-nil list whose cdr is nil: a term with one
		/// argument passes, while one with no arguments or with two fails.
		/// </summary>
		public Flowable m59380(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil) && ((exp.cdr as Compound) == Compound.nil))
				return z159379(z159377(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs the guard m59376 in the environment extended with the candidate frame. An empty
		/// guard result rejects the frame. A single value keeps the frame unless that value is
		/// Globals.FALSE. A guard result with several values is flatmapped through label 5, which
		/// yields the frame once for each non-FALSE value, so three true values give three copies
		/// of the frame.
		/// </summary>
		public Flowable z159379(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				var e = null as Flowable;
				e = m59376(env.adjoin(matchresult as Frame), globals);
				if(e == KStream.theEmptyStream)
					e = KStream.theEmptyStream;
				else if(e.isSingletonStream())
					if(e != Globals.FALSE)
						e = matchresult;
					else
						e = KStream.theEmptyStream;
				else
				{
					e = e.flatmap(new GenericInternalFunction(this, 5, new object[]{matchresult}) as InternalFunction);
				}
				
				return e;
			}
		}
		public Flowable m59376(Environment env, Globals globals)
		{
			// Calls the function bound to m58936 with a two-element list. The first element is the
			// value bound to m58836, and the second is the result of calling z158945 on the
			// one-element list holding z12947. Each list is built by cross with consFunc.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836).cross(Compound.consFunc as InternalFunction, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158945).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z12947 as Sexp).cross(Compound.consFunc as InternalFunction,Compound.nil as Compound), null, globals).cross(Compound.consFunc as InternalFunction,Compound.nil as Compound)), null, globals);
		}
		public Flowable z159377(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the sole argument to m58836 without testing it; all checking is left to the
			// guard.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, exp as Flowable));
			return cframe;
		}
		/// <summary>
		/// Entry test for clause 3: rejects anything that is not a z158839 term.
		/// </summary>
		public Flowable z159375(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var t0 = null as Sexp;
			if((t0 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)) != null)
				return m59374((t0 as Compound).cdr as Compound, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument with z159369, then for each frame produced continues through
		/// label 4, which matches the remaining arguments with that frame. An empty argument list
		/// fails. Because z159367 accepts exactly one remaining element, the term must have exactly
		/// two arguments.
		/// </summary>
		public Flowable m59374(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			/*beginrecursor*/if(exp != Compound.nil)
			{
				var recursorRes = null as Flowable;
				recursorRes = z159369(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals) as InternalFunction);
				return recursorRes;
			}
			else
				return KStream.theEmptyStream;
			/*endrecursor*/
		}
		/// <summary>
		/// Applies to the arguments left after the first, so the requirement of exactly one element
		/// here fixes the total at two.
		/// </summary>
		public Flowable z159367(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil) && ((exp.cdr as Compound) == Compound.nil))
				return z159373(z159371(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the same accept, reject and fan-out rules as z159379, with guard m59370 and filter
		/// label 3.
		/// </summary>
		public Flowable z159373(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				var e = null as Flowable;
				e = m59370(env.adjoin(matchresult as Frame), globals);
				if(e == KStream.theEmptyStream)
					e = KStream.theEmptyStream;
				else if(e.isSingletonStream())
					if(e != Globals.FALSE)
						e = matchresult;
					else
						e = KStream.theEmptyStream;
				else
				{
					e = e.flatmap(new GenericInternalFunction(this, 3, matchresult) as InternalFunction);
				}
				
				return e;
			}
		}
		public Flowable m59370(Environment env, Globals globals)
		{
			// Builds the same guard call as m59376, also using z12947; this is the guard for
			// clause 3.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836).cross(Compound.consFunc as InternalFunction, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158945).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z12947 as Sexp).cross(Compound.consFunc as InternalFunction,Compound.nil as Compound), null, globals).cross(Compound.consFunc as InternalFunction,Compound.nil as Compound)), null, globals);
		}
		public Flowable z159371(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the second argument to m58836 for the guard to read.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, exp as Flowable));
			return cframe;
		}
		/// <summary>
		/// Requires the first argument to be a z158835 term.
		/// </summary>
		public Flowable z159369(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var t0 = null as Sexp;
			if((t0 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835)) != null)
				return m59368((t0 as Compound).cdr as Compound, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable m59368(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments and binds them in order. For example, a z158835 term
			// over x and y yields a frame with z158831 bound to x and m58832 bound to y.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, exp.car as Flowable));
				exp = exp.cdr as Compound;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, exp.car as Flowable));
				exp = exp.cdr as Compound;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry test for clause 2: rejects anything that is not a z158847 term.
		/// </summary>
		public Flowable m59366(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var t0 = null as Sexp;
			if((t0 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) != null)
				return z159365((t0 as Compound).cdr as Compound, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z159365(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil) && ((exp.cdr as Compound) == Compound.nil))
				return m59364(m59362(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the same filtering as z159379, with guard z159361 and label 2.
		/// </summary>
		public Flowable m59364(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				var e = null as Flowable;
				e = z159361(env.adjoin(matchresult as Frame), globals);
				if(e == KStream.theEmptyStream)
					e = KStream.theEmptyStream;
				else if(e.isSingletonStream())
					if(e != Globals.FALSE)
						e = matchresult;
					else
						e = KStream.theEmptyStream;
				else
				{
					e = e.flatmap(new GenericInternalFunction(this, 2, matchresult) as InternalFunction);
				}
				
				return e;
			}
		}
		public Flowable z159361(Environment env, Globals globals)
		{
			// Builds the guard call for clause 2, using z12919 instead of z12947.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836).cross(Compound.consFunc as InternalFunction, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158945).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z12919 as Sexp).cross(Compound.consFunc as InternalFunction,Compound.nil as Compound), null, globals).cross(Compound.consFunc as InternalFunction,Compound.nil as Compound)), null, globals);
		}
		public Flowable m59362(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, exp as Flowable));
			return cframe;
		}
		/// <summary>
		/// Entry test for clause 1: rejects anything that is not a z158839 term.
		/// </summary>
		public Flowable m59360(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var t0 = null as Sexp;
			if((t0 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)) != null)
				return z159359((t0 as Compound).cdr as Compound, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z159359(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			/*beginrecursor*/if(exp != Compound.nil)
			{
				var recursorRes = null as Flowable;
				// Each frame from matching the first argument is carried into label 1 together
				// with the remaining arguments, env and globals, in that array order.
				recursorRes = m59354(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals) as InternalFunction);
				return recursorRes;
			}
			else
				return KStream.theEmptyStream;
			/*endrecursor*/
		}
		public Flowable m59352(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil) && ((exp.cdr as Compound) == Compound.nil))
				return m59358(m59356(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the same filtering as z159379, with guard z159355 and label 0; this is the guard
		/// for clause 1.
		/// </summary>
		public Flowable m59358(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				var e = null as Flowable;
				e = z159355(env.adjoin(matchresult as Frame), globals);
				if(e == KStream.theEmptyStream)
					e = KStream.theEmptyStream;
				else if(e.isSingletonStream())
					if(e != Globals.FALSE)
						e = matchresult;
					else
						e = KStream.theEmptyStream;
				else
				{
					e = e.flatmap(new GenericInternalFunction(this, 0, matchresult) as InternalFunction);
				}
				
				return e;
			}
		}
		public Flowable z159355(Environment env, Globals globals)
		{
			// Builds the same guard call as z159361, using z12919.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836).cross(Compound.consFunc as InternalFunction, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158945).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z12919 as Sexp).cross(Compound.consFunc as InternalFunction,Compound.nil as Compound), null, globals).cross(Compound.consFunc as InternalFunction,Compound.nil as Compound)), null, globals);
		}
		public Flowable m59356(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, exp as Flowable));
			return cframe;
		}
		public Flowable m59354(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var t0 = null as Sexp;
			if((t0 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835)) != null)
				return z159353((t0 as Compound).cdr as Compound, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Works in the same way as m59368: it requires exactly two arguments and binds them to
		/// z158831 and m58832.
		/// </summary>
		public Flowable z159353(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, exp.car as Flowable));
				exp = exp.cdr as Compound;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, exp.car as Flowable));
				exp = exp.cdr as Compound;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Resumes the continuations created above. state holds the values captured when the
		/// GenericInternalFunction was made, and arg is the stream element being flatmapped. Labels
		/// 0, 2, 3 and 5 filter guard results; labels 1 and 4 resume argument matching.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			var e = null as Flowable;
			/*beginswitch*/switch(label)
			{
				case 0:
					// Keeps the captured frame for a non-FALSE guard value; FALSE drops this
					// branch by returning the empty stream.
					if(arg != Globals.FALSE)
						e = state[0] as Flowable;
					else
						return KStream.theEmptyStream;
					break;
				case 1:
					// arg is a frame from matching the first argument, and state holds the
					// remaining arguments, environment and globals captured in z159359.
					e = m59352(state[0] as Compound, arg as Frame, state[1] as Environment, state[2] as Globals);
					break;
				case 2:
					if(arg != Globals.FALSE)
						e = state[0] as Flowable;
					else
						return KStream.theEmptyStream;
					break;
				case 3:
					if(arg != Globals.FALSE)
						e = state[0] as Flowable;
					else
						return KStream.theEmptyStream;
					break;
				case 4:
					// Does the same as label 1 for clause 3, using the state captured in m59374.
					e = z159367(state[0] as Compound, arg as Frame, state[1] as Environment, state[2] as Globals);
					break;
				case 5:
					if(arg != Globals.FALSE)
						e = state[0] as Flowable;
					else
						return KStream.theEmptyStream;
					break;
			}
			/*endswitch*/
			return e;
		}
	}
}
