/*
 * Registers a form that matches a single argument shaped (ComEnumSymbol x) and binds x to
 * EnumAtom, and whose body installs a QueryClosure2 under Trans. Define declares the
 * VjComDirective type before creating the form.
 */
using Zenletia.JLCA.ComInteropRules;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.ComInteropRules
{
	public class DefineTypeForm:TypeConstructor
	{
		
		public DefineTypeForm(Environment e, Globals g):base(ComSymbols.ComTypeInfoSymbol)
		{
			env = e;
			globals = g;
			type = ComSymbols.VjComDirective;
			// Every construction, not only through Define, rebinds VjComDirective to the newest
			// instance.
			e.defineVariable(ComSymbols.VjComDirective, this);
		}
		
		
		public static  Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(ComSymbols.VjComDirective);
			return env.defineVariable(functor, new DefineTypeForm(env, globals));
		}
		
		
		public override  void  execbody(Environment env, Globals globals)
		{
			// QueryClosure2.apply only handles closure id 0; any other id makes it return null.
			env.defineVariable(ComSymbols.Trans, new QueryClosure2(0, env, globals));
		}
		
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.MatchTypeHead(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public   Flowable MatchTypeHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComEnumSymbol)) != null)
				return this.BindTypeName(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public  Flowable BindTypeName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// The match starts from an empty frame, so the result holds only this binding:
				// (ComEnumSymbol Foo) binds EnumAtom to Foo, while zero or two arguments give the
				// empty stream.
				cframe = cframe.addBinding(new Binding(ComSymbols.EnumAtom, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
