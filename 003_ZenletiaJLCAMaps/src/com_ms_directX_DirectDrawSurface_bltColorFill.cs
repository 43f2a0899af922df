/*
 * Rewrites one argument expression by trying two shapes in turn. First, `apply` binds the call's
 * arguments under `Symbols.m33076` and hands the new environment to `rewrite`. `rewrite` tries the
 * first form, then the second, then a match-anything fallback. Each matcher returns a stream whose
 * head is a frame of pattern bindings, or `KStream.theEmptyStream` on failure. The first form is
 * matched in stages: `matchInnerForm` handles the first argument, and `flatmap` feeds each
 * resulting frame back through `call` label 0 into `bindRemainingArguments`. A successful frame is
 * adjoined to the environment, and the branch's result is built from the bound variables.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	
	using AtomClass = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx;
	using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx;
	
	
	public class com_ms_directX_DirectDrawSurface_bltColorFill:AtomClass
	{
		public  com_ms_directX_DirectDrawSurface_bltColorFill(Environment env):base(env)
		{
		}
		/// <summary>
		/// Binds the incoming argument list against the `Symbols.m33076` pattern in the object's
		/// own environment, so `rewrite` can read the expression back as a variable.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv = null;
			newenv = MUtils.mmpat(Symbols.m33076, args, env);
			return rewrite(newenv, globals);
		}
		/// <summary>
		/// The order of tests decides precedence: an expression that fits the first form never
		/// reaches the second. The fallback returns `Compound.nil` rather than `Globals.FALSE`
		/// whenever `matchAny` yields something other than the empty stream.
		/// </summary>
		public  Flowable rewrite(Environment env, Globals globals)
		{
			// `getHead` takes the first value bound to the pattern variable; that value is the
			// expression being rewritten.
			Sexp expr = env.lookupVariable(Symbols.m33076).getHead();
			Flowable newVal /* conditional expression */;
			// Each matcher starts from the empty frame `PairFrame.nil`, so bindings from one
			// failed attempt never carry into the next.
			Frame cframe = PairFrame.nil;
			if ((newVal = matchFirstForm(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The matcher's stream head is a frame, cast through `object`; adjoining it makes
				// the bound names visible to the `lookupVariable` calls that build the result.
				env = env.adjoin((Frame) (object) newVal.getHead());
				// BEGIN: KStreamConsExam
				return env.lookupVariable(Symbols.m33098).apply(env.lookupVariable(Symbols.z133099).apply(env.lookupVariable(Symbols.m33100).apply(env.lookupVariable(Symbols.m33088).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (Literals.m36822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z133101).apply(env.lookupVariable(Symbols.m34230).apply(env.lookupVariable(Symbols.m33100).apply(env.lookupVariable(Symbols.z133093).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m33100).apply(env.lookupVariable(Symbols.m33094).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
				// END: KStreamConsExam
				//this an unnecesary else;
			}
			else if ((newVal = matchSecondForm(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Here the frame holds `Symbols.z133093` and `Symbols.m33094`, both bound by
				// `bindSecondFormArguments`. The result calls `Symbols.z133105` on a five-element
				// list: `Globals.FALSE`, a call to `m33106`, the literal `m36822`, a call to
				// `z133109` and a call to `z133245`. Each bound value is passed to
				// `MUtils.theexecuting` alongside a one-element compound of `Symbols.z133113`.
				env = env.adjoin((Frame) (object) newVal.getHead());
				// BEGIN: KStreamConsExam
				return env.lookupVariable(Symbols.z133105).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(Symbols.m33106).apply(env.lookupVariable(Symbols.z133107).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m33108).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, (Literals.m36822).cross(Compound.consFunc, env.lookupVariable(Symbols.z133109).apply(env.lookupVariable(Symbols.m33110).apply(env.lookupVariable(Symbols.z133395).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m33112).apply(MUtils.theexecuting(new Compound((Sexp)Symbols.z133113, Compound.nil), env.lookupVariable(Symbols.z133093)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m33080).apply((Literals.m36240).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m33110).apply(env.lookupVariable(Symbols.z133111).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m33112).apply(MUtils.theexecuting(new Compound((Sexp)Symbols.z133113, Compound.nil), env.lookupVariable(Symbols.m33094)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z133245).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z133245).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
				// END: KStreamConsExam
				//this an unnecesary else;
			}
			else if ((newVal = matchAny(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The adjoined frame is not used afterwards, since this branch returns a constant.
				env = env.adjoin((Frame) (object) newVal.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Does no matching and hands back the frame it was given unchanged.
		/// </summary>
		public  Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// `wfeFunctorCheckExpression` returns the expression when its functor is `Symbols.m33104`,
		/// or null otherwise. Only the arguments, the `cdr`, go on to binding.
		/// </summary>
		public  Flowable matchSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp newVal /* conditional expression */;
			if ((newVal = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m33104)) != null)
				//BEGIN: ifParent;
				return bindSecondFormArguments(((Compound) newVal).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly two arguments, bound in order to `z133093` and `m33094`. For example,
		/// `(m33104 a b)` yields a frame with `z133093=a` and `m33094=b`, while one or three
		/// arguments yield the empty stream.
		/// </summary>
		public  Flowable bindSecondFormArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
                // BEGIN: NestedExam
                cframe = cframe.addBinding(new Binding(Symbols.z133093, exp.car));exp = exp.cdr;
				// END: NestedExam
				// BEGIN: NestedExam
				cframe = cframe.addBinding(new Binding(Symbols.m33094, exp.car));exp = exp.cdr;
				// END: NestedExam
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same functor test as the second form, but for `Symbols.z133097`.
		/// </summary>
		public  Flowable matchFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp newVal /* conditional expression */;
			if ((newVal = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z133097)) != null)
				//BEGIN: ifParent;
				return matchFirstFormArguments(((Compound) newVal).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list fails at once. Otherwise the first argument must match the inner
		/// form, and every frame it produces is passed on with the remaining arguments, the
		/// environment and the globals captured in the state array read by `call`.
		/// </summary>
		public  Flowable matchFirstFormArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(Compound.nil.Equals(exp)))
			{
				// BEGIN: KStreamConsExam
				return matchInnerForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
				// END: KStreamConsExam
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs through `call` on each frame from `matchInnerForm`, so it extends that frame rather
		/// than an empty one. Together with the inner form, a matching first form has exactly three
		/// arguments, as in `(z133097 (m33092 x y) a b)`.
		/// </summary>
		public  Flowable bindRemainingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
                // BEGIN: NestedExam
                cframe = cframe.addBinding(new Binding(Symbols.z133093, exp.car));exp = exp.cdr;
				// END: NestedExam
				// BEGIN: NestedExam
				cframe = cframe.addBinding(new Binding(Symbols.m33094, exp.car));exp = exp.cdr;
				// END: NestedExam
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks that the first argument of the first form is itself an expression whose functor
		/// is `Symbols.m33092`.
		/// </summary>
		public  Flowable matchInnerForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp newVal /* conditional expression */;
			if ((newVal = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m33092)) != null)
				//BEGIN: ifParent;
				return bindInnerFormArguments(((Compound) newVal).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two inner arguments, bound in order to `m33088` and `z133089`; any
		/// other count yields the empty stream and the whole first form fails.
		/// </summary>
		public  Flowable bindInnerFormArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				// BEGIN: NestedExam
				cframe = cframe.addBinding(new Binding(Symbols.m33088, exp.car));exp = exp.cdr;
				// END: NestedExam
				// BEGIN: NestedExam
				cframe = cframe.addBinding(new Binding(Symbols.z133089, exp.car));exp = exp.cdr;
				// END: NestedExam
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Callback used by the `GenericInternalFunction` built in `matchFirstFormArguments`. Label
		/// 0 unpacks that state array in the order it was packed: remaining arguments, environment,
		/// globals. The frame arrives as `arg`. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			if (label == 0)
				result = bindRemainingArguments((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
			return result;
		}
	}
}
