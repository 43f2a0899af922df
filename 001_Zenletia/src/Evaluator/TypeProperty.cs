/*
 * Defines a Property registered under TransformSymbols.VjStatement. Its smatch yields
 * PairFrame.nil when AMHelper.isType accepts exp as TransformSymbols.VjStatementExpression, and
 * the empty stream otherwise.
 */
namespace Zenletia.Evaluator
{
	using TransformSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols;
 public class TypeProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
  
  public TypeProperty(
     Zenletia.Kablok.Runtime.evaluator.environments.Environment e,
     Zenletia.Kablok.Runtime.evaluator.Globals g)
  {
   this.env = e;
   this.globals = g;
   this.type = TransformSymbols.VjStatement;
   // Registration happens in the constructor, so creating the object defines the variable in e.
   this.env.defineVariable(TransformSymbols.VjStatement,this);
  } // constructor

  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= null;
   Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   // The test uses VjStatementExpression, not the VjStatement symbol this object is registered
   // under.
   if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.VjStatementExpression, exp,env, globals)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

   result=initialFrame;
   
  return result;
  } // method smatch 
 } // class TypeProperty
}
