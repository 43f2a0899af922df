/*
 * Matches an expression's operands as some leading run, then one operand that passes the
 * VjRegularVar type check, then the rest. Each split yields a frame binding Symbol1 to the leading
 * run and Symbol2 to the trailing one. smatch starts from an empty frame, and MatchSegmentSequence
 * tries split points left to right. It defers the later split points through a GenericPromise that
 * call resumes. Construction registers the instance in the environment under VjRegularVar.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex
{
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.primitives;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.matcher;
    
    public class SegmentPattern : Property
    {
        public Flowable ExpandExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            // A null from the check means there is no match, so an empty stream is returned
            // instead of casting.
            if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return MatchOperands((Compound)exp, cframe, env, globals);
            else
                return KStream.theEmptyStream;
            
        }
        
        public Flowable MatchOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            // The head is skipped, so the segment starts at the first operand.
            if(exp != Compound.nil)
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            return 
                MatchSegmentSequence(exp, exp, cframe, env, globals);
            
        }
        
        public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oframe3= cframe;
            Flowable result = null;
            // The segment runs from iseg up to but not including exp, so it starts empty. With
            // operands (a b c), the first try tests a with an empty segment, and the next tests b
            // with segment (a).
            SegmentAtom segAtom = new SegmentAtom(iseg, exp);
            
            cframe = 
                cframe.addBinding(new Binding(SymbolCatalog.Symbol1, segAtom));
            
            // setEnd runs after exp advances, so the segment end stays on the element about to be
            // tested.
            for(; exp != Compound.nil; exp = exp.cdr, segAtom.setEnd(exp))
            {
                // On the first success, the later split points are deferred by interleaving with a
                // promise that resumes from this exp.
                if(((result = 
                    MatchTypedHead(exp, cframe, env, globals)) != KStream.theEmptyStream))
                {
                    Flowable _tmp75 = result;
                    SegmentPattern _tmp76 = this;
                    int _tmp74 = 0;
                    // oframe3 is the frame from before Symbol1 was bound, so the resumed search
                    // binds a fresh SegmentAtom.
                    object[] _tmp75_ = new object[] {exp, iseg, oframe3, env, globals};
                    return _tmp75.interleave(new GenericPromise(_tmp76, _tmp74, _tmp75_));
                }
            }
            // exp is nil here, so MatchTypedHead yields the empty stream.
            return 
                MatchTypedHead(exp, cframe, env, globals);
            
        }
        
        public Flowable MatchTypedHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            
            if((exp != Compound.nil))
            {
                if(AMHelper.isType(SymbolCatalog.VjRegularVar, exp.car, env, globals) == false)
                    return KStream.theEmptyStream;
                else
                    exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return 
                BindRemainder(exp, exp, cframe, env, globals);
            
        }
        
        public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            
            
            // The remainder runs from after the typed element to the end, e.g. (c) when b matched
            // in (a b c).
            cframe = 
                cframe.addBinding(new Binding(SymbolCatalog.Symbol2, new SegmentAtom(exp, (Compound.nil))));
            
            // The extended frame itself is returned as the single result.
            return cframe;
            
        }
        
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch(label)
            {
                case 0: 
                {
                    // Label 0 continues one element past the last successful split.
                    result = 
                        MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                }
            
            }
            return result;
        }
        
        public SegmentPattern(Environment e, Globals g)
        {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.VjRegularVar;
            env.defineVariable(SymbolCatalog.VjRegularVar, this);
        }
        
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            
            Flowable res = null;
            Frame frame = PairFrame.nil;
            res = ExpandExpression(exp, frame, env, globals);
            return res;
            
        }
    }
    
}
