/*
 * Matches the head of the argument list against two structural patterns and, on a match, evaluates
 * a nested call built from the parts that were bound. apply binds the arguments to a pattern
 * variable, and evaluateCases tries matchFirstPattern, then matchSecondPattern, then
 * matchDefaultPattern, in that order, each starting from an empty frame. A matcher returns
 * KStream.theEmptyStream on failure and a Frame of bindings on success. The winning frame is
 * adjoined to the environment so the bound names can be looked up while the result is built. The
 * first pattern is matched in two stages joined by flatmap, and the second stage re-enters through
 * call with label 0.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx;
	using Atoms = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx;

	public class com_ms_com_IAccessible_accNavigate:ClosureAtom
	{
		/// <summary>
		/// The environment stored here is passed to MUtils.mmpat in apply, together with the
		/// incoming arguments.
		/// </summary>
		public com_ms_com_IAccessible_accNavigate(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// mmpat binds the argument list to the pattern variable Symbols.m13096, producing the
			// environment that evaluateCases reads.
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.m13096,args,env);
			return evaluateCases(matchEnv,globals);
		}

		public Flowable evaluateCases(Environment env,Globals globals)
		{
			// Only the head of the bound value is examined, so any elements after the first are
			// ignored by every pattern.
			Sexp varExpr = env.lookupVariable(Symbols.m13096).getHead();
			Flowable retval = null;
			Frame cframe = PairFrame.nil;
			// The first matcher that does not return the empty stream wins, so the order of these
			// tests decides which result is built.
			if ((retval = matchFirstPattern(varExpr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// retval is a stream of frames, and only its first frame is adjoined.
				env = env.adjoin((Frame) retval.getHead());
				// Argument lists are built by chaining cross with Compound.consFunc onto
				// Compound.nil. This calls m13124 with two values: m13164 applied to (z113129 of
				// m13158, atom z114673), and m13126 applied to (z113129 of z113109, z113129 of
				// m13110).
				return env.lookupVariable(Symbols.m13124).apply(env.lookupVariable(Symbols.m13164).apply(env.lookupVariable(Symbols.z113129).apply(env.lookupVariable(Symbols.m13158).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) Atoms.z114673).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.m13126).apply(env.lookupVariable(Symbols.z113129).apply(env.lookupVariable(Symbols.z113109).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.z113129).apply(env.lookupVariable(Symbols.m13110).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else if ((retval = matchSecondPattern(varExpr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) retval.getHead());
				// Calls m13168 with five arguments: FALSE, z113169 of m13170's result, atom
				// z114673, m13172 of two z113173 results, and m13100 of atom m4976. Each z113173
				// call gets m13174's result, then z113175 of MUtils.theexecuting on the
				// one-element list holding m13176 with z113109 or m13110 respectively. Its third
				// argument is m13190's result for the first call and m13100 of m4976 for the
				// second.
				return env.lookupVariable(Symbols.m13168).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.z113169).apply(env.lookupVariable(Symbols.m13170).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) Atoms.z114673).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.m13172).apply(env.lookupVariable(Symbols.z113173).apply(env.lookupVariable(Symbols.m13174).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.z113175).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Sexp) Symbols.m13176, (Compound) Compound.nil), env.lookupVariable(Symbols.z113109)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.m13190).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.z113173).apply(env.lookupVariable(Symbols.m13174).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.z113175).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Sexp) Symbols.m13176, (Compound) Compound.nil), env.lookupVariable(Symbols.m13110)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.m13100).apply(((Sexp) Atoms.m4976).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.m13100).apply(((Sexp) Atoms.m4976).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))))), (Flowable) null, globals);
			}
			else if ((retval = matchDefaultPattern(varExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) retval.getHead());
				// This branch yields the empty list whatever the frame holds. If this matcher also
				// fails, Globals.FALSE is returned.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable matchDefaultPattern(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			// Inspects nothing and returns the frame it was given, which evaluateCases passes as
			// PairFrame.nil.
			return cframe;
		}

		public Flowable matchSecondPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp has functor z113167. On success,
			// its cdr (the argument list) goes to the binder.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z113167)) != null)
				return bindSecondPattern(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		public Flowable bindSecondPattern(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Exactly two arguments are required. For example, a form with functor z113167 and
			// arguments a and b binds z113109 to a and m13110 to b, while one or three arguments
			// give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z113109, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m13110, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable matchFirstPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The outer functor must be m13122, and its arguments are then matched piece by piece.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m13122)) != null)
				return matchFirstPatternArgs(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		public Flowable matchFirstPatternArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The head argument goes through matchFirstPatternHead, and flatmap runs the
				// continuation on each frame it yields. The continuation carries label 0 and state
				// {remaining arguments, env, globals}. An empty argument list fails immediately.
				return matchFirstPatternHead(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 0, new Object[] {exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable bindFirstPatternTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// After the head, exactly two arguments must remain. They bind z113109 and m13110 on
			// top of the head's frame, so both branches' result code can read these names.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z113109, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m13110, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable matchFirstPatternHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The first argument must itself be a form with functor z113161.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z113161)) != null)
				return bindFirstPatternHead(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		public Flowable bindFirstPatternHead(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Its two arguments bind m13158 and m13108, and any other count fails. For example,
			// (z113161 x y) gives m13158 = x and m13108 = y.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m13158, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m13108, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// This is the continuation target for the flatmap in matchFirstPatternArgs. Only label 0
		/// is handled, and any other label returns null.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable retval = null;
			switch (label)
			{
				case 0: 
					// The state indices follow the array built in matchFirstPatternArgs. arg is a
					// frame produced by the head match.
					retval = bindFirstPatternTail((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
			}
			return retval;
		}
	}
}
