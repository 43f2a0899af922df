/*
 * Rewrites one argument expression by pattern matching. It tries three shapes in order, and the
 * first that matches supplies the bindings for building the result. The result is built by
 * applying functions looked up in the environment to argument lists, each made by chaining cross
 * with Compound.consFunc and ending in Compound.nil. Every matcher reports failure by returning
 * the KStream.theEmptyStream object. The first shape is matched in two stages, with call label 0
 * finishing the second stage.
 */
#pragma warning disable

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
using Zenletia.JLCA;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx;


using System;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_com_IAccessible_getAccValue:ClosureAtom
	{
		
		public com_ms_com_IAccessible_getAccValue(Environment env):base(env)
		{
		}
		
		
		/// <summary>
		/// The closure's own env is the parent scope; MUtils.mmpat binds the incoming args under
		/// xxxx.m13096 in a new local environment, and evaluate reads them back from there.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local_env = null;
			local_env = MUtils.mmpat(xxxx.m13096, args, env);

			return evaluate(local_env, globals);
		}
		
		
		/// <summary>
		/// The shapes are tried in a fixed order and the first match wins; matchAnything must stay
		/// last because it accepts any expression and would hide the other branches.
		/// </summary>
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(xxxx.m13096).getHead();
			Flowable new_frame = null;
			// The (object) casts force a reference comparison with the failure sentinel, so
			// success means any result other than that exact object.
			if ((object) (new_frame = matchFirstPattern(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				// Only the first frame the match produced is used to extend the environment.
				env = env.adjoin((Frame) new_frame.getHead());
				
				// For an input of the form m13122(z113161(a, b), c), the bindings are m13158=a,
				// m13108=b and m13132=c. The result is m13124 applied to two elements: m13164
				// applied to (z113129(a), z114881), and m13126 applied to (z113129(c)).
				return env.lookupVariable(xxxx.m13124).apply(env.lookupVariable(xxxx.m13164).apply(env.lookupVariable(xxxx.z113129).apply(env.lookupVariable(xxxx.m13158).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z114881.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m13126).apply(env.lookupVariable(xxxx.z113129).apply(env.lookupVariable(xxxx.m13132).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			
			else if ((object) (new_frame = matchSecondPattern(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) new_frame.getHead());
				
				// Reached for z113167(c) with c bound to m13132. The call to m13168 gets a list
				// that starts with Globals.FALSE, followed by a z113169(m13170()) value, then
				// z114881, then an m13172 application, then m13100 applied to m2582. The m13172
				// application wraps z113173 over m13174(), a MUtils.theexecuting result built from
				// m13176 and c, and m13100 applied to m4976.
				return env.lookupVariable(xxxx.m13168).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(xxxx.z113169).apply(env.lookupVariable(xxxx.m13170).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z114881.cross(Compound.consFunc, env.lookupVariable(xxxx.m13172).apply(env.lookupVariable(xxxx.z113173).apply(env.lookupVariable(xxxx.m13174).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z113175).apply(MUtils.theexecuting(new Compound(xxxx.m13176, Compound.nil), env.lookupVariable(xxxx.m13132)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m13100).apply(xxxxx.m4976.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m13100).apply(xxxxx.m2582.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			
			else if ((object) (new_frame = matchAnything(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) new_frame.getHead());
				
				// The fallback adds no bindings and yields an empty list rather than FALSE.
				return Compound.nil;
			}
			
			
			
			return Globals.FALSE;
		}
		
		
		/// <summary>
		/// Accepts any expression by returning the incoming frame unchanged.
		/// </summary>
		public Flowable matchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			
			return cframe;
		}
		
		
		public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113167)) != null)
			{
				return matchSecondPatternArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			
			
			
			return KStream.theEmptyStream;
		}
		
		
		public Flowable matchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument, so z113167(x) binds x, while z113167() and z113167(x,
			// y) fail.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(((Atom) xxxx.m13132), (Flowable) exp.car));
				
				return cframe;
			}
			
			
			return KStream.theEmptyStream;
		}
		
		
		public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m13122)) != null)
			{
				return matchFirstPatternArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			
			
			
			return KStream.theEmptyStream;
		}
		
		
		public Flowable matchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails at once; otherwise the first argument must itself be a
			// z113161 call.
			if ((object) exp != (object) Compound.nil)
			{
				Flowable new_frame = matchMethodCall(exp.car, cframe, env, globals);
				
				// Each frame from the inner match is passed to call with label 0, along with the
				// remaining arguments, env and globals, which checks that exactly one argument is
				// left.
				return new_frame.flatmap(new GenericInternalFunction(this, 0, new Object [] { ((Compound) exp.cdr), env, globals}));
			}
			
			
			
			
			return KStream.theEmptyStream;
		}
		
		
		public Flowable matchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The same one-argument rule as matchSecondPatternArgs: the single leftover element is
			// bound to m13132.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(((Atom) xxxx.m13132), (Flowable) exp.car));
				
				return cframe;
			}
			
			
			return KStream.theEmptyStream;
		}
		
		
		public Flowable matchMethodCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113161)) != null)
			{
				return matchMethodCallArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			
			
			
			return KStream.theEmptyStream;
		}
		
		
		public Flowable matchMethodCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required; the first is bound to m13158 and the second to
			// m13108, and any other count fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(((Atom) xxxx.m13158), (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(((Atom) xxxx.m13108), (Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			
			
			return KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. State holds the remaining
		/// arguments, env and globals in that order, and arg is the frame so far; any label other
		/// than 0 returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable cports = null;
			switch (label)
			{
				
				case 0:  cports = matchSingleArgument (((Compound) state[0]), ((Frame) arg), ((Environment) state[1]),((Globals) state[2]));break;
				
			}
			return cports;
		}
		
	}
}
