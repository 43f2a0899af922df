/*
 * Pattern-matches s-expressions headed by the seq, while and do keywords against a frame, and
 * returns a stream of extended frames. Each Match method first checks the head symbol with
 * WfeHelper.wfeFunctorCheckExpression. It then walks the argument list with car and cdr, adding
 * Expression, Rest and EmbComments bindings. Any mismatch in shape returns the empty stream. While
 * and do forms match their body as a nested seq form and pass the remaining tail on, through
 * flatmap, to a delayed call on this closure.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
    public partial class ConjunctionClosure:ClosureAtom
	{
		
        /// <summary>
        /// Binds EmbComments to a segment running from exp to its nil end, so an empty list still
        /// produces a binding rather than failing.
        /// </summary>
        public Flowable BindComments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) => cframe.addBinding(new Binding(SymbolCatalog.EmbComments,(Flowable)new SegmentAtom(exp,Compound.nil)));
		
        /// <summary>
        /// Succeeds only on a seq form, and binds its whole argument list as the Rest segment; for
        /// example, (seq a b) binds Rest to (a b).
        /// </summary>
        public Flowable MatchSeq(Sexp exp,Frame cframe,Environment env,Globals globals)
{
{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SeqKeyword))!=null)return MatchSeqArgs(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;

}
		
        public Flowable MatchSeqArgs(Compound exp,Frame cframe,Environment env,Globals globals) => BindSeqRest(exp,exp,cframe,env,globals);
		
        public Flowable BindSeqRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) => cframe.addBinding(new Binding(SymbolCatalog.Rest,(Flowable)new SegmentAtom(exp,Compound.nil)));
		
        public Flowable MatchWhile(Sexp exp,Frame cframe,Environment env,Globals globals)
{
{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.WhileKeyword))!=null)return MatchWhileArgs(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;

}
		
        /// <summary>
        /// Needs at least two arguments: the condition, bound to Expression, then a seq body. For
        /// (while c (seq a b) x), Expression is c and the body match binds Rest to (a b). Each
        /// resulting frame then goes, together with the tail (x), env and globals, to the delayed
        /// call numbered 20 on this closure. Fewer than two arguments yield the empty stream.
        /// </summary>
        public Flowable MatchWhileArgs(Compound exp,Frame cframe,Environment env,Globals globals)
{
	if(exp!=Compound.nil){
cframe=cframe.addBinding(new Binding(SymbolCatalog.Expression,(Flowable)exp.car));
exp=exp.cdr;}
	else return KStream.theEmptyStream;
	if(exp!=Compound.nil){
		return MatchWhileBody(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,20,new object[]{exp.cdr,env,globals}));}
	else return KStream.theEmptyStream;

}
		
        /// <summary>
        /// Binds whatever list remains, whole, to EmbComments; it has no failing case.
        /// </summary>
        public Flowable MatchComments(Compound exp,Frame cframe,Environment env,Globals globals) => BindCommentsSegment(exp,exp,cframe,env,globals);
		
        public Flowable BindCommentsSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) => cframe.addBinding(new Binding(SymbolCatalog.EmbComments,(Flowable)new SegmentAtom(exp,Compound.nil)));
		
        /// <summary>
        /// The body of a while form must itself be headed by the seq keyword, not by while.
        /// </summary>
        public Flowable MatchWhileBody(Sexp exp,Frame cframe,Environment env,Globals globals)
{
{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SeqKeyword))!=null)return MatchWhileBodyArgs(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;

}
		
        public Flowable MatchWhileBodyArgs(Compound exp,Frame cframe,Environment env,Globals globals) => BindWhileBodyRest(exp,exp,cframe,env,globals);
		
        public Flowable BindWhileBodyRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) => cframe.addBinding(new Binding(SymbolCatalog.Rest,(Flowable)new SegmentAtom(exp,Compound.nil)));
		
        public Flowable MatchDo(Sexp exp,Frame cframe,Environment env,Globals globals)
{
{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DoKeyword))!=null)return MatchDoArgs(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;

}
		
        /// <summary>
        /// A do form puts its seq body first; for example, (do (seq a) c) binds Rest to (a) and
        /// passes the tail (c) to the delayed call numbered 19. An empty argument list fails.
        /// </summary>
        public Flowable MatchDoArgs(Compound exp,Frame cframe,Environment env,Globals globals)
{
	if(exp!=Compound.nil){
		return MatchDoBody(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,19,new object[]{exp.cdr,env,globals}));}
	else return KStream.theEmptyStream;

}
		
        /// <summary>
        /// Takes the tail left after a do body: its first element becomes Expression and the rest
        /// becomes EmbComments. So (c x y) binds Expression to c and EmbComments to (x y), while an
        /// empty tail fails.
        /// </summary>
        public Flowable MatchDoTail(Compound exp,Frame cframe,Environment env,Globals globals)
{
	if(exp!=Compound.nil){
cframe=cframe.addBinding(new Binding(SymbolCatalog.Expression,(Flowable)exp.car));
exp=exp.cdr;}
	else return KStream.theEmptyStream;
return BindDoComments(exp,exp,cframe,env,globals);

}
		
        public Flowable BindDoComments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) => cframe.addBinding(new Binding(SymbolCatalog.EmbComments,(Flowable)new SegmentAtom(exp,Compound.nil)));
		
        /// <summary>
        /// As with while, the body of a do form must be a seq form.
        /// </summary>
        public Flowable MatchDoBody(Sexp exp,Frame cframe,Environment env,Globals globals)
{
{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SeqKeyword))!=null)return MatchDoBodyArgs(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;

}
		
        public Flowable MatchDoBodyArgs(Compound exp,Frame cframe,Environment env,Globals globals) => BindDoBodyRest(exp,exp,cframe,env,globals);
		
        public Flowable BindDoBodyRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) => cframe.addBinding(new Binding(SymbolCatalog.Rest,(Flowable)new SegmentAtom(exp,Compound.nil)));
		
        /// <summary>
        /// Returns the frame unchanged when expr is equalp to ThreeAtom; any other value fails with
        /// the empty stream.
        /// </summary>
        public Flowable MatchThree(Sexp expr,Frame cframe,Environment env,Globals globals)
{
{if(!expr.equalp(ReservedAtoms.ThreeAtom))return KStream.theEmptyStream;return cframe;}
}
	}
}
