/*
 * Four closure atoms share one flow: apply binds the argument list to m55802, and a dispatcher
 * takes the head of that binding and tries matcher methods on it in a fixed order. A matcher
 * returns a frame on success or KStream.theEmptyStream on failure. The first frame that succeeds
 * is adjoined to the environment, and its branch builds the result by applying functions looked up
 * there to cons lists. If every matcher fails, the result is Globals.FALSE. Only
 * java_util_Hashtable_values checks the shape of its input; the other matchers hand back the frame
 * they were given.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using MMap = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Dispatches on three input shapes in order: a z155823 term that wraps one two-argument
	/// z155819 term, a z155836-free m55836 term with no arguments, and then any other expression.
	/// </summary>
	public class java_util_Hashtable_values : ClosureAtom
	{
		public java_util_Hashtable_values(Environment env) : base (env)
		{
		}

		/// <summary>
		/// MUtils.mmpat binds args to m55802 starting from the captured env, and the dispatcher
		/// reads m55802 from the environment it returns.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;
			bound = MUtils.mmpat(MMap.xxxx.m55802, args, env);
			return z157941(bound, globals);
		}

		public Flowable z157941(Environment env, Globals globals)
		{
			// Each clause starts matching from the empty PairFrame.nil.
			Sexp k = env.lookupVariable(MMap.xxxx.m55802).getHead();
			Flowable zR = null;
			Frame cframe = PairFrame.nil;

			if ((zR = z157945(k, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the matched frame makes z155815 and m55816 visible to lookupVariable
				// in the expression below.
				env = env.adjoin((Frame) zR.getHead());
				// Trace: the value of z155815 is wrapped as the list (v) and passed to z155831,
				// giving r. Then m55830 is applied to the two-element list (r z157713). The
				// pattern x.cross(consFunc, y.cross(consFunc, nil)) builds the list (x y).
				return env.lookupVariable(MMap.xxxx.m55830).apply(env.lookupVariable(MMap.xxxx.z155831).apply (env.lookupVariable(MMap.xxxx.z155815).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) MMap.xxxxx.z157713).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((zR = z157947(k, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) zR.getHead());
				// Trace: z155839 and m57748 are each called with no arguments, giving a and b.
				// m55838 is applied to (a b), giving c. m55806 is applied to (z157749), giving d.
				// Finally z155969 is applied to (c z157713 d).
				return env.lookupVariable(MMap.xxxx.z155969).apply(env.lookupVariable(MMap.xxxx.m55838).apply (env.lookupVariable(MMap.xxxx.z155839).apply (Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(MMap.xxxx.m57748).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) MMap.xxxxx.z157713).cross(Compound.consFunc, env.lookupVariable(MMap.xxxx.m55806).apply(((Sexp) MMap.xxxxx.z157749).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else if ((zR = m57948(k, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// This last clause matches without checking the expression, binds nothing and
				// yields the empty list.
				env = env.adjoin((Frame) zR.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable m57948(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z157947(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when the functor differs. Otherwise it yields
			// a compound whose cdr holds the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MMap.xxxx.m55836)) != null)
				return m57946(((Compound) exp).cdr, cframe, env, globals);

			return KStream.theEmptyStream;
		}

		public Flowable m57946(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty argument list passes: (m55836) matches but (m55836 x) does not.
			if (exp == Compound.nil)
				return cframe;

			return KStream.theEmptyStream;
		}

		public Flowable z157945(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MMap.xxxx.z155823)) != null)
				return m57944(((Compound) exp).cdr, cframe, env, globals);

			return KStream.theEmptyStream;
		}

		public Flowable m57944(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required. For (x), x goes on to the inner functor check,
			// while () and (x y) fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z157943(exp.car, cframe, env, globals);

			return KStream.theEmptyStream;
		}

		public Flowable z157943(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MMap.xxxx.z155819)) != null)
				return m57942(((Compound) exp).cdr, cframe, env, globals);

			return KStream.theEmptyStream;
		}

		public Flowable m57942(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For arguments (a b), this binds z155815 to a and m55816 to b. Any other count
			// returns the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MMap.xxxx.z155815, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MMap.xxxx.m55816, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}

			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Neither matcher inspects its input; each returns the frame unchanged. So the first branch is
	/// taken and apply returns the value of m56060 from the closure's environment.
	/// </summary>
	public class java_util_HashtableEntry : ClosureAtom
	{
		public java_util_HashtableEntry(Environment env) : base (env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;
			bound = MUtils.mmpat(MMap.xxxx.m55802, args, env);
			return z157953(bound, globals);
		}

		public Flowable z157953(Environment env, Globals globals)
		{
			Sexp v = env.lookupVariable(MMap.xxxx.m55802).getHead();
			Flowable zR = null;
			Frame cframe = (PairFrame) PairFrame.nil;

			if ((zR = m57954(v, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) zR.getHead());
				return env.lookupVariable(MMap.xxxx.m56060);
			}
			else if ((zR = z157955(v, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) zR.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable z157955(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable m57954(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}

	/// <summary>
	/// As in java_util_HashtableEntry, the first matcher accepts the input unchanged, so the result
	/// comes from looking up m56060.
	/// </summary>
	public class java_util_HashtableEnumerator : ClosureAtom
	{
		public java_util_HashtableEnumerator(Environment env) : base (env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;
			bound = MUtils.mmpat(MMap.xxxx.m55802, args, env);
			return m57960(bound, globals);
		}

		public Flowable m57960(Environment env, Globals globals)
		{
			Sexp f = env.lookupVariable(MMap.xxxx.m55802).getHead();
			Flowable zR = null;
			Frame cframe = (PairFrame) PairFrame.nil;

			if ((zR = z157961(f, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) zR.getHead());
				return env.lookupVariable(MMap.xxxx.m56060);
			}
			else if ((zR = m57962(f, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) zR.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable m57962(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z157961(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}

	/// <summary>
	/// The first matcher accepts its input without binding anything, so the first branch produces
	/// the result.
	/// </summary>
	public class java_util_ListIterator : ClosureAtom
	{
		public java_util_ListIterator(Environment env) : base (env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;
			bound = MUtils.mmpat(MMap.xxxx.m55802, args, env);
			return z157967(bound, globals);
		}

		public Flowable z157967(Environment env, Globals globals)
		{
			Sexp m = env.lookupVariable(MMap.xxxx.m55802).getHead();
			Flowable zR = null;
			Frame cframe = PairFrame.nil;

			if ((zR = m57968(m, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) zR.getHead());
				// m55806 is applied to the one-element list (m57244), and its result is returned
				// directly.
				return env.lookupVariable(MMap.xxxx.m55806).apply(((Sexp) MMap.xxxxx.m57244).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((zR = z157969(m, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) zR.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable z157969(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable m57968(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
