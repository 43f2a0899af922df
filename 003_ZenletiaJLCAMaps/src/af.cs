/*
 * Defines two closure atoms that each bind their argument list to one pattern variable and rewrite
 * the head of that list by trying pattern rules in a fixed order. Each evaluate tries rule 1, then
 * rule 2, then a fallback; the first match that does not return the empty stream has its first
 * frame adjoined to the environment, and the rule's result is built by looking up and applying
 * closures in that extended environment. Matching is split into functor checks through WfeHelper
 * and binder methods that add variables to a Frame only when the argument count is exact. The
 * first class also continues its rule 1 match through a flatmap that re-enters the class through
 * call with label 0.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
					
	public class com_ms_com_Guid_setByStr:ClosureAtom
	{
		
		public com_ms_com_Guid_setByStr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// Binds the whole argument list to xxxx.m13096 in the closure's captured environment, then
		/// evaluates against that new environment rather than this.env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment env = null;
			env =  MUtils.mmpat(xxxx.m13096, args, this.env);
			return evaluate(env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate( Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The head of the bound list is the expression the rules match; any further arguments
			// are not inspected here.
			Sexp exp = env.lookupVariable(xxxx.m13096).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Rule order matters: rule 1 and rule 2 bind the same names z113109 and m13110, so an
			// expression that satisfies rule 1 never reaches rule 2.
			if ((result = matchRule1(exp, cframe, env,globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used; adjoining it makes the pattern
				// bindings visible to the lookups in the result.
				env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable(xxxx.m13272);
			}
			else if ((result = matchRule2(exp, cframe, env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				// Rule 2's result is whatever the closure bound to z113205 returns when applied to
				// an empty argument list.
				return env.lookupVariable(xxxx.z113205).apply(Compound.nil,null,globals);
			}
			else if ((result = matchFallback(exp, PairFrame.nil, env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				// The fallback binds nothing, so the frame is adjoined only for uniformity and the
				// result is the empty list.
				return Compound.nil;
			}
			else
				//return (not much a choice here)
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the incoming frame untouched, so it accepts any expression without adding
		/// bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFallback(Sexp expr, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRule2(Sexp exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113167)) != null)
				return bindRule2Args(((Compound) exp).cdr, cframe, env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments. For (z113167 p q) the frame gains z113109 = p and m13110
		/// = q; one or three arguments give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindRule2Args(Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z113109, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m13110, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRule1(Sexp exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m13122)) != null)
				return matchRule1Args(((Compound) exp).cdr, cframe, env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRule1Args(Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rule 1 needs a first argument matching the inner functor. Its frame is fed through
			// flatmap to a GenericInternalFunction whose state holds the remaining arguments, env
			// and globals; that function calls back into call with label 0, which finishes the
			// binding in bindRule1Rest.
			if (exp != Compound.nil)
				return matchRule1Inner(exp.car, cframe, env,globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env,globals}));
			else
				return KStream.theEmptyStream;
		}
		
		//flatmap
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindRule1Rest(Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Runs as the flatmap continuation. The remaining arguments must number exactly two,
			// so rule 1 accepts three arguments in total: (m13122 (z113161 a b) c d) ends with
			// m13158 = a, m13108 = b, z113109 = c, m13110 = d.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z113109, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m13110, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRule1Inner(Sexp exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113161)) != null)
				return bindRule1Inner(((Compound) exp).cdr, cframe, env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindRule1Inner(Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The inner form must carry exactly two arguments; they are bound in order to m13158
			// and m13108.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m13158, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m13108, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Dispatches flatmap continuations by label. The state array layout must match the one
		/// built in matchRule1Args: remaining arguments, environment, globals. Any other label
		/// returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:  
				{
					result = bindRule1Rest((Compound)state[0], (Frame) arg, (Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
				
			}
			return result;
		}
	} 
	
	/// <summary>
	/// Same rule-driven structure as the class above, but both rules build a nested call from
	/// closures found in the environment, and rule 1 takes exactly one argument.
	/// </summary>
	public class com_ms_com_Guid_toByteArray:ClosureAtom
	{
		
		public com_ms_com_Guid_toByteArray(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment env = null;
			env =  MUtils.mmpat(xxxx.m13096, args, this.env);
			return evaluate( env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  evaluate(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp exp = env.lookupVariable(xxxx.m13096).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if ((result = matchRule1(exp, cframe, env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				// Builds m13124(m13164(z113129(m13158), m7504), m13126()). Each argument list is
				// made by chaining cross with Compound.consFunc and ends in Compound.nil. Inner
				// calls run before the outer closure is applied.
				return env.lookupVariable(xxxx.m13124).apply(env.lookupVariable(xxxx.m13164).apply(env.lookupVariable(xxxx.z113129).apply(env.lookupVariable(xxxx.m13158).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, xxxxx.m7504.cross(Compound.consFunc, Compound.nil)), null,globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m13126).apply(Compound.nil, null,globals).cross(Compound.consFunc, Compound.nil)), null,globals);
			}
			else if ((result = matchRule2(exp, cframe, env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				// Builds a five-argument call m13168(FALSE, z113169(m13170()), m7504, m13172(),
				// m13216(m13100(z113131), m392)). It uses no pattern bindings, because rule 2
				// binds nothing.
				return env.lookupVariable(xxxx.m13168).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(xxxx.z113169).apply(env.lookupVariable(xxxx.m13170).apply(Compound.nil, null,globals).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, xxxxx.m7504.cross(Compound.consFunc, env.lookupVariable(xxxx.m13172).apply(Compound.nil, null,globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m13216).apply(env.lookupVariable(xxxx.m13100).apply(xxxxx.z113131.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc, xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null,globals).cross(Compound.consFunc, Compound.nil))))), null,globals);
			}
			else if ((result = matchFallback(exp, PairFrame.nil, env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else
				//return (not much a choice here)
				return Globals.FALSE;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFallback(Sexp expr, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRule2(Sexp exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113167)) != null)
				return bindRule2Args(((Compound) exp).cdr, cframe, env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindRule2Args(Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rule 2 here matches only the bare form with no arguments: (z113167) succeeds with
			// the frame unchanged, while (z113167 x) yields the empty stream.
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRule1(Sexp exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m13122)) != null)
				return matchRule1Args(((Compound) exp).cdr, cframe, env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRule1Args(Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one argument is allowed, and it must be the inner form; no flatmap
			// continuation is needed. For example, (m13122 (z113161 a b)) matches, but (m13122
			// (z113161 a b) c) does not.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return matchRule1Inner(exp.car, cframe, env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRule1Inner(Sexp exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113161)) != null)
				return bindRule1Inner(((Compound) exp).cdr, cframe, env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindRule1Inner(Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds m13158 and m13108 from a two-argument inner form. Rule 1's result above reads
			// only m13158 from this frame.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m13158, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m13108, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	} 
	
} //end of namespace Zenletia.JLCA.Maps
