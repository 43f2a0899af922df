/*
 * Two pattern-directed rewrite closures for the Kablok runtime. Each apply binds its argument list
 * against the pattern xxxx.m60892, and rewrite then takes the head of that binding and tries its
 * match methods in a fixed order. The first matcher whose result is not KStream.theEmptyStream
 * wins. Its first frame is adjoined to the environment, and the rewritten expression is built by
 * applying functions looked up there to argument lists consed with cross and Compound.consFunc. If
 * no matcher succeeds, the result is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Rewrites through a default branch that applies the function bound to xxxx.m60896 to the list
	/// (xxxxx.z163613), and a fallback that returns Compound.nil.
	/// </summary>
	public class com_ms_directX_IDxSecurity : ClosureAtom
	{
		public com_ms_directX_IDxSecurity(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// mmpat produces the environment that rewrite reads, and rewrite looks up the same key
			// xxxx.m60892, so the two keys must stay in step.
			matchEnv = MUtils.mmpat(xxxx.m60892, args, this.env);
			return this.rewrite(matchEnv, globals);
		}
		
		public Flowable rewrite(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(xxxx.m60892).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// Both matchers here return the frame they are given, so the branch taken depends on
			// PairFrame.nil comparing unequal to the empty stream; the first non-empty result
			// wins.
			if ((((Flowable) (result = this.matchDefault(exp, PairFrame.nil, env, globals))) != ((Flowable) KStream.theEmptyStream)))
			{
				env = env.adjoin((Frame) result.getHead());
				// Conses xxxxx.z163613 onto Compound.nil to form a one-element argument list and
				// passes no expression argument.
				return env.lookupVariable(xxxx.m60896).apply(((Sexp)xxxxx.z163613).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
			}
			else if ((((Flowable) (result = this.matchFallback(exp, PairFrame.nil, env, globals))) != ((Flowable) KStream.theEmptyStream)))
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}

	/// <summary>
	/// Rewrites calls to the functor xxxx.z160911 whose first argument is a two-argument
	/// xxxx.m60908 call, and one-argument calls to xxxx.m60920; anything else reaches the fallback
	/// and becomes Compound.nil.
	/// </summary>
	public class com_ms_directX_IDxSecurity_checkWrite : ClosureAtom
	{
		public com_ms_directX_IDxSecurity_checkWrite(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(xxxx.m60892, args, this.env);
			return this.rewrite(matchEnv, globals);
		}
		
		public Flowable rewrite(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(xxxx.m60892).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// The nested outer-call shape is tried before the plain check call, and the fallback
			// comes last, so the more specific form is rewritten first.
			if ((((Flowable) (result = this.matchOuterCall(exp, frame, env, globals))) != ((Flowable) KStream.theEmptyStream)))
			{
				env = env.adjoin((Frame) result.getHead());
				// The result is m60914 applied to two values: z160915 of (m60916 of the value
				// bound to m60904, xxxxx.z151245), and z160917 of (m60916 of the value bound to
				// z160957), with both bindings taken from the frame matchOuterCall found.
				return env.lookupVariable(xxxx.m60914).apply(env.lookupVariable(xxxx.z160915).apply(env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.m60904).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) xxxxx.z151245).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.z160917).apply(env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.z160957).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
			}
			else if ((((Flowable) (result = this.matchCheckCall(exp, frame, env, globals))) != ((Flowable) KStream.theEmptyStream)))
			{
				env = env.adjoin((Frame) result.getHead());
				// Applies z160921 to a five-element list: Globals.FALSE; m60922 of z160923 called
				// with no arguments; xxxxx.z151245; m60924 of (z160943 of (m60944 with no
				// arguments, z160945 of the theexecuting result for (m60946) and the z160957
				// value), m60896 of (m2582)); and m60896 of (m7352).
				return env.lookupVariable(xxxx.z160921).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60922).apply(env.lookupVariable(xxxx.z160923).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) xxxxx.z151245).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60924).apply(env.lookupVariable(xxxx.z160943).apply(env.lookupVariable(xxxx.m60944).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.z160945).apply(MUtils.theexecuting(new Compound((Sexp) xxxx.m60946, (Compound) Compound.nil), env.lookupVariable(xxxx.z160957)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60896).apply(((Sexp) xxxxx.m2582).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60896).apply(((Sexp) xxxxx.m7352).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))))), null, globals);
			}
			else if ((((Flowable) (result = this.matchFallback(exp, PairFrame.nil, env, globals))) != ((Flowable) KStream.theEmptyStream)))
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable matchCheckCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check means exp is not an xxxx.m60920 call, which maps to
			// the empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m60920)) != null)
				return this.bindCheckArgument(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable bindCheckArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument: for (a) it binds z160957 to a and returns the extended
			// frame, and for () or (a b) it returns the empty stream.
			if ((exp != Compound.nil) && ((object) exp.cdr == (object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(xxxx.z160957, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable matchOuterCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z160911)) != null)
				return this.matchOuterArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable matchOuterArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// matchInnerCall yields a stream, and flatmap continues each frame in it through
				// call with label 0, which hands exp.cdr, env and globals from the state array to
				// bindRemainingArgument.
				Flowable tmp_83 = this.matchInnerCall(exp.car, cframe, env, globals);
				com_ms_directX_IDxSecurity_checkWrite tmp_84 = this;
				int tmp_85 = 0;
				object[] arrtmp_86 = new object[3];
				arrtmp_86[0] = exp.cdr;
				arrtmp_86[1] = env;
				arrtmp_86[2] = globals;
				return tmp_83.flatmap(new GenericInternalFunction(tmp_84, tmp_85, arrtmp_86));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the same one-argument rule to the arguments after the inner call, so the outer
		/// call must have exactly two arguments in total.
		/// </summary>
		public Flowable bindRemainingArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && ((object) exp.cdr == (object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(xxxx.z160957, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable matchInnerCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check means the first outer argument is not an xxxx.m60908
			// call, so the whole outer match fails.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m60908)) != null)
				return this.bindInnerArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable bindInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments: for (x y) it binds m60904 to x and z160905 to y, and
			// any other count gives the empty stream.
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(xxxx.m60904, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z160905, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Dispatch target for the GenericInternalFunction built in matchOuterArguments; the state
		/// indices must match the order that array was filled in, and any label other than 0
		/// returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0: result = this.bindRemainingArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
	}
}
