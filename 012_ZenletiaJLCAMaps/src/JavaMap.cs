/*
 * Defines closure atoms that the Kablok evaluator applies as functions, one behaviour per class.
 * Each apply matches the incoming argument list against the pattern variable m55802 with
 * MUtils.mmpat over the closure's captured environment, then passes the resulting environment to a
 * guard method. The guard takes the head of that binding as the expression and tries its clauses
 * in a fixed order. Each clause matcher returns either a Frame of new bindings or
 * KStream.theEmptyStream, and the first non-empty frame is adjoined to the environment before that
 * clause's body runs. Matchers walk the expression with WfeHelper.wfeFunctorCheckExpression and
 * arity checks, adding one Binding per matched argument, and if no clause yields a frame the guard
 * returns Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Neither of its two clause matchers inspects the expression; each returns the frame it was
	/// given. Whether the first clause fires therefore depends only on PairFrame.nil comparing
	/// unequal to KStream.theEmptyStream.
	/// </summary>
	public class java_util_EventListener : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public java_util_EventListener(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		#region GUARDS
		/// <summary>
		/// Only args is read here; exp is ignored. Its result is whatever the guard z157295
		/// returns.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// Binds the whole argument list under m55802 in a new environment built on this.env,
			// which the guard then reads back.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802,args, this.env);
			return z157295(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157295(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The variable holds a stream, and only its first element becomes the expression that
			// the clauses inspect.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframeOfFunction = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Clause order matters. The second clause is tried only when the first returns the
			// empty stream, and the first success wins.
			if((cframeOfFunction=m57296(expr , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// getHead takes the frame out of the matcher's result. The reassignment keeps the
				// adjoined environment, so the clause's bindings are visible to the lookup below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframeOfFunction.getHead());
				// Body of the first clause: it yields the stream bound to m56060 rather than a
				// computed value.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m56060);
			}
			else if((cframeOfFunction=z157297(expr , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframeOfFunction.getHead());
				// Body of the fallback clause: it yields the empty compound list.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
			{
				// Reached only when every clause returned KStream.theEmptyStream.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}		
		/// <summary>
		/// A catch-all matcher. It adds no bindings and hands back the incoming frame unchanged,
		/// whatever expr is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157297(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Tried first by z157295. Like z157297, it accepts any expression and returns cframe as
		/// is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57296(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		#endregion
	}
	/// <summary>
	/// It has the same two-clause shape as java_util_EventListener. z157303 is tried first and
	/// m57304 second, and both return their input frame without matching.
	/// </summary>
	public class java_util_EventObject : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public java_util_EventObject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		#region GUARDS
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802,args, this.env);
			// The guard m57302 selects between the m56060 value, the empty list and FALSE.
			return m57302(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57302(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframeOfFunction = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The first clause is a pass-through matcher, so the outcome rests on the starting
			// frame PairFrame.nil.
			if((cframeOfFunction=z157303(expr , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframeOfFunction.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m56060);
			}
			else if((cframeOfFunction=m57304(expr , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframeOfFunction.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}		
		/// <summary>
		/// Fallback matcher: it returns cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57304(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// First-tried matcher: it returns cframe unchanged without looking at expr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157303(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		#endregion
	}
	/// <summary>
	/// Its first clause requires the expression to be a z155823 term with exactly two arguments.
	/// These are bound to m55816 and m55820, and the body then returns the value of m56060. Any
	/// other shape falls to the catch-all m57312.
	/// </summary>
	public class java_util_EventObject_EventObject : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public java_util_EventObject_EventObject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		#region GUARDS
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// Same argument binding as the other classes. The structural check happens later, in
			// z157311.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802,args, this.env);
			return z157309(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157309(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframeOfFunction = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The local cframe, still PairFrame.nil, is the starting frame that the z155823
			// matcher extends.
			if((cframeOfFunction=z157311(expr , cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframeOfFunction.getHead());
				// m56060 is looked up after the adjoin, so the frame holding m55816 and m55820 is
				// part of the environment it is resolved in.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m56060);
			}
			else if((cframeOfFunction=m57312(expr , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframeOfFunction.getHead());
				// This is reached when the expression is not a two-argument z155823 term, provided
				// the catch-all yields a frame.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57312(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp is not headed by z155823. Otherwise the
		/// cdr of its result is the argument list handed on for the arity check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157311(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp marcador329=null;
			if((marcador329=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155823))!=null)
				return m57310((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)marcador329.cdr , cframe, env, globals);
		 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57310(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The length is widened to Int64 before comparing. Any count other than 2 fails the
			// clause, including an empty list and a list of three.
			if(((System.Int64)exp.Length())==(2))
			{
				// Bindings follow argument order. For a z155823 term with arguments (a b), a is
				// bound to m55816 and, after the cdr step, b is bound to m55820.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55816, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55820, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=exp.cdr;
				// The extended frame becomes the clause's success value, which z157309 adjoins.
				return cframe;
			}
		 // Signals a failed match so that z157309 moves on to m57312.
		 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		#endregion
	}
	/// <summary>
	/// A guard with three clauses, tried in this order: a z155823 term wrapping exactly one
	/// two-argument z155819 term, a bare m55836 term with no arguments, and the catch-all m57328.
	/// </summary>
	public class java_util_EventObject_getSource : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public java_util_EventObject_getSource(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		#region GUARDS
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802,args, this.env);
			return z157317(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157317(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframeOfFunction = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The nested z155823 pattern is tried before the no-argument m55836 form. The body for
			// that pattern lives in m57322.
			if((cframeOfFunction=z157321(expr , cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframeOfFunction.getHead());
				// Unlike the other clause bodies, this one runs in its own method, with the
				// adjoined environment that holds z155815 and m55816.
				return m57322(env, globals);
			}
			else if((cframeOfFunction=z157327(expr , cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframeOfFunction.getHead());
				// A matching m55836 term with no arguments calls the value bound to z155859,
				// passing an empty argument list and a null expression.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155859).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else if((cframeOfFunction=m57328(expr , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframeOfFunction.getHead());
				// Catch-all result when neither structured form matched.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}		
		/// <summary>
		/// Catch-all matcher: it returns cframe without inspecting expr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57328(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157327(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp marcador332=null;
			// After the m55836 head is confirmed, m57326 requires its argument list to be empty.
			if((marcador332=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55836))!=null)
				return m57326((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)marcador332.cdr , cframe, env, globals);
		 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57326(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This is a reference comparison with Compound.nil, so a term carrying any argument
			// fails this clause.
			if((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return cframe;
		 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of the first clause. It runs one call for its effect and then returns the result of
		/// a second call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57322(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds the two-element list (value of z157323, constant m57324) with cross and
			// consFunc, then applies the value of m55826 to it. That result is wrapped in a
			// one-element list and passed to z155825. forceAllSolutions drives this call before
			// the return statement runs, and its value is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155825).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55826).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z157323).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxxx.m57324).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			// The result is z157325 applied to a one-element list holding the value bound to
			// z155815. For example, a z155823 term wrapping a z155819 term with arguments (s t)
			// makes this apply z157325 to (s).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z157325).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155815).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157321(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp marcador334=null;
			// The outer functor must be z155823, as in the constructor class above. Here, though,
			// m57320 expects one nested argument rather than two plain ones.
			if((marcador334=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155823))!=null)
				return m57320((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)marcador334.cdr , cframe, env, globals);
		 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57320(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts exactly one argument: the list must be non-empty and its tail must be empty.
			// That single argument is then matched as a term in its own right.
			if(((exp)!=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))&&((exp.cdr)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				return z157319(exp.car, cframe, env, globals);
		 // Zero arguments or more than one argument both fail here.
		 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157319(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp marcador335=null;
			// The inner term must be headed by z155819. Its argument list goes to m57318.
			if((marcador335=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155819))!=null)
				return m57318((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)marcador335.cdr , cframe, env, globals);
		 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57318(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The inner term must have exactly two arguments.
			if(((System.Int64)exp.Length())==(2))
			{
				// The first inner argument goes to z155815 and the second to m55816. Only z155815
				// is read by the body in m57322.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155815, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55816, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=exp.cdr;
				return cframe;
			}
		 // Wrong arity at this inner level fails the whole first clause, so z157317 goes on to try
		 // the m55836 form.
		 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		#endregion
	}
}
