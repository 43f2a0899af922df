/*
 * Rewrites a matched expression into a nested call built from closures found in the environment.
 * apply binds the argument list to xxxx.z176273, and z176291 tries three rules in order, keeping
 * the first that does not return KStream.theEmptyStream. The first two rules check the functor
 * with WfeHelper, check the argument counts and bind the sub-parts in a Frame. The second rule
 * chains its steps through flatmap and the call dispatcher. If no rule matches, Globals.FALSE is
 * returned.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq;

namespace Zenletia.JLCA.Maps
{
	
	public class javax_servlet_jsp_JspWriter_autoFlush : ClosureAtom
	{
		public javax_servlet_jsp_JspWriter_autoFlush(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.z176273, args, env);
			return this.z176291(matchEnv, globals);
		}
		public Flowable z176291(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(xxxx.z176273).getHead();
			Flowable result = null;
			Frame cFrame = PairFrame.nil;
			
			// Needs functor xxxx.m76296 with exactly two arguments, bound to xxxx.m76292 and
			// xxxx.z176293; a one-argument form fails the Length check and falls through to the
			// next rule.
			if ((result = z176295(expression, cFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// Applies the closure bound to xxxx.m76298 to the value of xxxx.m76292, then
				// applies the closure bound to xxxx.z176297 to that result followed by
				// xxxxx.z176299.
				return env.lookupVariable(xxxx.z176297).apply(env.lookupVariable(xxxx.m76298).apply(env.lookupVariable(xxxx.m76292).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z176299.cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			// Needs functor xxxx.m76306 with arguments ((m76296 a b) c), which binds m76292=a,
			// z176293=b and z176303=c; the arguments ((m76296 a b) c d) fail.
			if ((result = z176305(expression, cFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// Builds the same xxxx.z176297 call as the first rule and passes it, together with
				// xxxx.m76298 applied to the value of xxxx.z176303, to the closure bound to
				// xxxx.z176307.
				return env.lookupVariable(xxxx.z176307).apply(env.lookupVariable(xxxx.z176297).apply(env.lookupVariable(xxxx.m76298).apply(env.lookupVariable(xxxx.m76292).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z176299.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m76298).apply(env.lookupVariable(xxxx.z176303).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			if ((result = m76308(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}

			return Globals.FALSE;
		}
		
		public Flowable m76308(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z176305(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression means the functor differs, and it becomes the
			// empty stream, which means no match.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m76306)) != null)
			{
				return m76304(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable m76304(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			//If this is not an empty expression then eval the next expression
			if (exp != Compound.nil)
			{
				// Matches the first argument, then continues each resulting frame through call
				// label 0. The state order exp.cdr, env, globals must match the casts in call. An
				// empty argument list is no match.
				return m76302(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}

		
		public Flowable m76300(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument must remain; none or several give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z176303, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable m76302(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m76296)) != null)
			{
				return z176301(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable z176301(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m76292, exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z176293, exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable z176295(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m76296)) != null)
			{
				return m76294(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable m76294(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m76292, exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z176293, exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 0 resumes m76304 by matching the leftover arguments with m76300 against the frame
		/// produced so far, which arrives as arg. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0: 
					result = m76300((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
	}
	
}
