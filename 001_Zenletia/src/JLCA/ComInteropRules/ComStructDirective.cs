/*
 * Recognises a struct directive made of exactly two forms, a modifier form and a packing-size
 * form, each with one argument. For a match it returns a stream of frames binding Modifier and
 * PackingSize to those arguments, and for any mismatch it returns the empty stream. match checks
 * the first form, then resumes through call label 0 to check the remaining list. execbody installs
 * a ComStructTrans closure under Trans.
 */
namespace Zenletia.JLCA.ComInteropRules
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	
	public class ComStructDirective : TypeConstructor
	{
		public ComStructDirective(Environment e, Globals g) : 
				base(ComSymbols.ComStructSymbol)
		{
			env = e;
			globals = g;
			type = ComSymbols.VjComDirective;
			// Binds VjComDirective to this instance in the given environment, in addition to the
			// functor binding that DefineType makes.
			e.defineVariable(ComSymbols.VjComDirective, this);
		}
		
		public static Flowable DefineType(SymbolAtom functor, Environment env, Globals globals)
		{
			// Declares the directive type before binding functor to a fresh instance, whose
			// constructor also binds VjComDirective to itself.
			env.declareType(ComSymbols.VjComDirective);
			return env.defineVariable(functor, new ComStructDirective(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(ComSymbols.Trans, new ComStructTrans(0, env, globals));
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The first element must be the modifier form, and each frame it yields goes with the
			// rest of the list to call label 0, which needs exactly one packing-size form. A
			// two-form input yields one frame holding both bindings; a third form yields nothing.
			if (exp != Compound.nil)
				return MatchModifier(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchPackingSizeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one remaining element, so any extra trailing form makes the whole
			// match fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchPackingSize(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchPackingSize(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComPackingSizeSymbol)) != null)
				return BindPackingSize(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindPackingSize(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The packing-size form takes exactly one argument, which is bound as it stands to
			// PackingSize.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ComSymbols.PackingSize, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindModifier(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ComSymbols.Modifier, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchModifier(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComModifierSymbol)) != null)
				return BindModifier(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation for the flatmap in match: state holds the rest of the list, env and
		/// globals, and arg is a frame produced by the modifier match.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				
				case 0:  {
						ret = MatchPackingSizeArgs((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					}
				}
			return ret;
		}
	}
}
