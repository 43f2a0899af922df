/*
 * Three closures run the same dispatch. apply passes its argument list to MUtils.mmpat under the
 * key m40448, and a dispatcher method reads the head of that binding and tries its clauses in
 * order. Each clause is a matcher that returns a Frame on success or KStream.theEmptyStream on
 * failure. The first success is adjoined to the environment so that the clause body can look up
 * the names it bound. If no clause matches, the closure returns Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	namespace pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq
	{
		public partial class xxxxx 
		{
		}
	}
}
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	public class java_security_Certificate : ClosureAtom
	{
		public java_security_Certificate(Environment env):base(env)
		{
		}
		/// <summary>
		/// The pattern environment is built from this.env, the environment captured by the
		/// constructor, not from the caller's; the dispatcher then reads m40448 back out of it.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448,args,this.env);
			return m40450(env,globals);
		}
		public Flowable m40450(Environment env,Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// Each clause starts from the empty PairFrame.nil, so a later clause sees none of the
			// bindings made by an earlier one.
			if ((res = z140451(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				// Adjoining the winning frame is what makes its bindings visible to the lookups in
				// the clause body.
				env = env.adjoin((Frame)res.getHead());
				// The matching clause added no bindings, so m40452 is resolved from the closure's
				// own environment.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40452);
			}
			else if ((res = z140453(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Ignores expr and returns the frame it was given unchanged, so this clause binds nothing.
		/// </summary>
		public Flowable z140453(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable z140451(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
	}
}
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	public class java_security_DigestException : ClosureAtom
	{
		public java_security_DigestException(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448,args,this.env);
			return m40458(env,globals);
		}
		public Flowable m40458(Environment env,Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			if ((res = z140459(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				// The body applies the closure bound to m40460 to a one-element argument list
				// holding the constant xxxxx.m642, cast to Sexp.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40460).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxxx.m642).cross(Compound.consFunc,Compound.nil),null,globals);
			}
			else if ((res = z140461(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable z140461(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable z140459(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
	}
}
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	public class java_security_DigestException_DigestException : ClosureAtom
	{
		public java_security_DigestException_DigestException(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448,args,this.env);
			return m40466(env,globals);
		}
		public Flowable m40466(Environment env,Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// The two-argument form is tried before the one-argument form, and each requires a
			// different length, so at most one of them can match a given expression.
			if ((res = m40470(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				// Reads from the inside out: the value bound to m40468 is passed to m40476, that
				// result to z140475, and then z140473 receives two arguments, the result of
				// calling m40474 with no arguments and the z140475 result. m40472 is applied to
				// what z140473 returns. m40468 is only resolvable here because the frame was
				// adjoined on the line before.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40472).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140473).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40474).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140475).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40476).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40468).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
			}
			else if ((res = m40478(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				// Has the same call shape as the first clause, but z140475 gets an empty argument
				// list, because this clause binds no m40468.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40472).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140473).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40474).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140475).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
			}
			else if ((res = z140479(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable z140479(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable m40478(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp lacks the functor z140471. Otherwise
			// the cdr of the returned compound is the argument list that z140477 checks.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140471))!=null)
				return z140477(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z140477(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Accepts exactly one argument, and testing against Compound.nil first keeps exp.cdr
			// from being read on an empty list. For the arguments (a) it binds z140467 to a; for
			// () or (a b) it returns the empty stream.
			if (exp != Compound.nil &&exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140467,(Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable m40470(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Uses the same functor check as m40478; only the length test further down tells the
			// two clauses apart.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140471))!=null)
				return z140469(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z140469(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// For the arguments (a b) this binds z140467 to a, steps to the rest, and binds m40468
			// to b. Any other length fails with the empty stream and binds nothing.
			if (exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140467,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40468,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
