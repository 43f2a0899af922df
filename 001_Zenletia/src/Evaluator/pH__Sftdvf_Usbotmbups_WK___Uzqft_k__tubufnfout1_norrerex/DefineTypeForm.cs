/*
 * Matches a compound expression against a fixed pattern and streams the frames of bindings it
 * produces. The head must equal one of two keyword atoms, and each match yields a frame that is
 * then extended with the head and five further parts. The steps are chained through stream flatmap
 * and interleave calls whose continuations carry integer labels. The call method routes each label
 * back to its step, so the labels and the state each continuation stores must stay in step.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using TypeConstructor = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;

	public class DefineTypeForm : TypeConstructor
	{
		/// <summary>
		/// Declares the statement type, then binds the functor to a new form and returns what that
		/// definition returns; the constructor also binds the statement symbol to the same form.
		/// </summary>
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TransformSymbols.VjCommentStatement);
			return env.defineVariable(functor, (Flowable) new DefineTypeForm(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(TransformSymbols.Trans, (Flowable) new PropertyCommentClosure(0, env, globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from an empty frame; an empty expression yields the empty stream,
			// meaning no match.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// The head is matched first, and every frame it yields is handed, via label 2, to
				// BindFiveParts together with the remaining elements.
				return EvaluateThen(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindFiveParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any length other than five gives no match. For a head followed by a, b, c, d, e, the
			// frame gains BeanId=a, Property=b, Param=c, Value=d and TypeClass=e, in that order.
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.BeanId, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TransformSymbols.Property, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TransformSymbols.Param, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TransformSymbols.Value, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TransformSymbols.TypeClass, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateThen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable f = null;
			f = InterleaveWithPromise(exp, cframe, env, globals);
			// Each frame from either keyword match goes, via label 1, to BindExpression, which
			// records the head.
			return f.flatmap((InternalFunction) new GenericInternalFunction(this, 1, exp, env, globals));
		}
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformSymbols.PropertyType, (Flowable) exp));
			return cframe;
		}
		public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeClone_1 = cframe;
			Flowable stmt = null;
			stmt = MatchSecondKeyword(exp, cframe, env, globals);
			// The set-keyword result is interleaved with a deferred get-keyword test (label 0), so
			// a head equal to either atom produces a frame; the promise later receives the saved
			// frame reference.
			return stmt.interleave((Forzable) new GenericPromise(this, 0, exp, cframeClone_1, env, globals));
		}
		public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(MigrationAtoms.GetPropertyAtom))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(MigrationAtoms.SetPropertyAtom))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Label 0 reads the expression and frame from state; labels 1 and 2 take the frame from
		/// the stream element arg and the expression from state[0]. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable value = null;
			switch (label)
			{
				case 0:
					value = MatchFirstKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 1:
					value = BindExpression((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					value = BindFiveParts((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return value;
		}
		public DefineTypeForm(Environment e, Globals g) : base(TransformSymbols.DollarCommentOpen)
		{
			env = e; globals = g;
			type = TransformSymbols.VjCommentStatement;
			e.defineVariable(TransformSymbols.VjCommentStatement, (Flowable) this);
		}
	}
}
