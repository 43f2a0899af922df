/*
 * Registers a type whose match binds all of its arguments, as one segment, to Comments. Its body
 * defines PreProcess and Trans as clauses 0 and 1 of PatternClosure2. Building an instance records
 * VjCommentStatement as its type and binds that name to the instance in the given environment.
 */
namespace Zenletia.Evaluator.DocCommentTransform
{
	using TransformSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public class PatternTypeConstructor:TypeConstructor
	{
		public PatternTypeConstructor(Environment e, Globals g):base(TransformSymbols.DollarDocComment)
		{
			this.env = e;
			this.globals = g;
			this.type = TransformSymbols.VjCommentStatement;
			e.defineVariable(TransformSymbols.VjCommentStatement, this);
		}
		
		/// <summary>
		/// Declares the VjCommentStatement type before binding functor to a new constructor, whose
		/// own constructor also binds VjCommentStatement.
		/// </summary>
		public static Flowable DefineTypeSymbol(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TransformSymbols.VjCommentStatement);
			return env.defineVariable(functor, new PatternTypeConstructor(env, globals));
		}
		
		public  override void  execbody(Environment env, Globals globals)
		{
			// Both clauses capture the environment passed here and run their lookups against it.
			env.defineVariable(TransformSymbols.PreProcess, new PatternClosure2(0, env, globals));
			env.defineVariable(TransformSymbols.Trans, new PatternClosure2(1, env, globals));
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Never fails: any argument list, even an empty one, yields a frame that binds
			// Comments to the whole list.
			return BindTypeSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTypeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformSymbols.Comments, new SegmentAtom(exp, Compound.nil)));
		}
	}
}
