using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.RuleEvaluation
{
    /// <summary>
    /// The remaining clauses of the thread rules, picked by closureid: 0 is a clause of
    /// find-threadpriority that matches nothing, so the other clauses decide; 1 (process-thread)
    /// and 2 (process-runnable) hand the body back unchanged; 3 is the last clause of rename-type
    /// and keeps the name as it is.
    /// </summary>
    public class SecondaryFlowable:ClosureAtom
    {
    /// <summary>
    /// Binds the single argument under TranslatedBodySymbol. Any other argument count yields the
    /// empty stream.
    /// </summary>
    public Flowable  BindBody(Compound  exp, Environment  env, Globals  globals)
    {
      Frame frame= PairFrame.nil;
        if( exp != Compound.nil && exp.cdr == Compound.nil) { frame = frame.addBinding(new Binding (SymbolAtoms.TranslatedBodySymbol, (Flowable)exp.car)); return frame; }
        else return KStream.theEmptyStream; }
    public Flowable  LookupBody(Environment  env, Globals  globals)
    {
 return env.lookupVariable(SymbolAtoms.TranslatedBodySymbol); }
    /// <summary>
    /// Binds the two arguments of rename-type under NameSymbol and StrSymbol.
    /// </summary>
    public Flowable  BindNameAndStr(Compound  exp, Environment  env, Globals  globals)
    {
      Frame frame= PairFrame.nil;
        if( exp != Compound.nil && exp.cdr != Compound.nil && exp.cdr.cdr == Compound.nil) { frame = frame.addBinding(new Binding (SymbolAtoms.NameSymbol, (Flowable)exp.car)); frame = frame.addBinding(new Binding (SymbolAtoms.StrSymbol, (Flowable)exp.cdr.car)); return frame; }
        else return KStream.theEmptyStream; }
    public Flowable  LookupName(Environment  env, Globals  globals)
    {
 return env.lookupVariable(SymbolAtoms.NameSymbol); }
    int   closureid=0;
    public   SecondaryFlowable(int cid,Environment  env, Globals  globals):base(env)
    {
 closureid=cid; }
    public override Flowable  apply(Compound  args, Flowable  exp, Globals  globals)
    {
      Flowable  ommered=  null;
      Flowable  pairframe=  null;
        switch(closureid)
        {
            case  3:
            pairframe = this.BindNameAndStr(args,env,globals);
            if(pairframe != KStream.theEmptyStream)
            ommered =( this.LookupName(env.adjoin((Frame)(object)pairframe.getHead()),globals));
            break;
            case  2:
            case  1:
            pairframe = this.BindBody(args,env,globals);
            if(pairframe != KStream.theEmptyStream)
            ommered =( this.LookupBody(env.adjoin((Frame)(object)pairframe.getHead()),globals));
            break;
            case  0:
            pairframe = KStream.theEmptyStream;
            break;
        }
        if(pairframe == KStream.theEmptyStream)
        {
          if (exp == SymbolAtoms.CallXOperatorSymbol) ommered = ( KStream.theEmptyStream ); else if ( exp is SymbolAtom) ommered = ( exp ); else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
        }
        return ommered; }
    }
}
