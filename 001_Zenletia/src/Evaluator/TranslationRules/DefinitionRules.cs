/*
 * Implements a closure object whose apply behavior is picked by a numeric id given at
 * construction. Id 3 returns the second of two arguments, id 2 builds a label from a running
 * counter, id 1 gets a new variable and queues a field declaration for it, and id 0 derives one
 * result type from the types of two expressions. Each entry point binds its arguments into a
 * frame, adjoins that frame to the closure's environment, and then reads and defines SymbolCatalog
 * variables there. The type rule tries three patterns in order over lazy streams built with
 * flatmap, interleave and promises. Labels handed to the conditional and continuation objects it
 * creates come back through ifmethod and call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using System;

namespace Zenletia.Evaluator.TranslationRules
{
	using VisualBasicAtoms = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.VisualBasicAtoms;
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog;
	
    public class DefinitionRules:ClosureAtom
    {
        /// <summary>
        /// Runs one branch of a conditional created with ifinternalfunction; each such object
        /// carries two labels and the comparison result picks which one arrives here.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable ret = null;
            switch (label)
            {
                // Second stage of the primitive-pair rule: compares the handle of ExpType2 with
                // IntegerType's, continuing at 3534 or 3533.
                case 3537:  
                    ret = env.lookupVariable(SymbolCatalog.GreaterThanOperator).apply(MUtils.theexecuting(new Compound(SymbolCatalog.Handle, Compound.nil), env.lookupVariable(SymbolCatalog.ExpType2)).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.IntegerType).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3534, 3533, this, env, globals));
                    break;

                // Compares the handle of ExpType1 with IntegerType's, continuing at 3536 or 3535.
                case 3538:  
                    ret = env.lookupVariable(SymbolCatalog.GreaterThanOperator).apply(MUtils.theexecuting(new Compound(SymbolCatalog.Handle, Compound.nil), env.lookupVariable(SymbolCatalog.ExpType1)).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.IntegerType).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3536, 3535, this, env, globals));
                    break;

                // Both leaves 3535 and 3533 call IntegerMarker with no arguments, so a type that
                // does not pass the IntegerType comparison yields that marker instead of the type
                // itself.
                case 3535:  
                    ret = env.lookupVariable(SymbolCatalog.IntegerMarker).apply(Compound.nil, null, globals);
                    break;

                case 3536: 
                    ret = env.lookupVariable(SymbolCatalog.ExpType1);
                    break;

                case 3533:  
                    ret = env.lookupVariable(SymbolCatalog.IntegerMarker).apply(Compound.nil, null, globals);
                    break;

                case 3534: 
                    ret = env.lookupVariable(SymbolCatalog.ExpType2);
                    break;
            }


            return ret;
        }
        
        /// <summary>
        /// Accepts exactly two arguments and binds only the second to Operation; the first is
        /// skipped by the leading cdr. Any other count yields the empty stream, which apply treats
        /// as no match.
        /// </summary>
        public Flowable BindOneVariable(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Operation, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        
        public Flowable LookupBoundVariable(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.Operation);
        }
        
        /// <summary>
        /// Returns a fresh label and advances LabelIndex. The label is built before the increment,
        /// so with LabelIndex at 5 the result is StringAppend of GenerateLabelName and
        /// NumberToString(5). LabelIndex then becomes PlusSymbol(5, Code1).
        /// </summary>
        public Flowable AssertFact(Environment env, Globals globals)
        {
            // forceAllSolutions makes the lazy define run now, so NewLabel exists before
            // LabelIndex is changed on the next line.
            env.defineVariable(SymbolCatalog.NewLabel, env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp) VisualBasicAtoms.GenerateLabelName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.NumberToString).apply(env.lookupVariable(SymbolCatalog.LabelIndex).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
            env.setVariable(SymbolCatalog.LabelIndex, env.lookupVariable(SymbolCatalog.PlusSymbol).apply(env.lookupVariable(SymbolCatalog.LabelIndex).cross((InternalFunction) Compound.consFunc, ((Sexp) VisualBasicAtoms.Code1).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.NewLabel);
        }
        
        /// <summary>
        /// Binds the first of exactly two arguments to NameKeyword and the second to TargetType;
        /// any other count gives the empty stream.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.NameKeyword, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.TargetType, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Obtains NewVar from GetNewVar applied to the name and returns it. Before that, it passes
        /// a fields declaration of TargetType with one field declaration to the AddPreStats
        /// selector of StatementsControl.
        /// </summary>
        public Flowable ExecuteQuery(Environment env, Globals globals)
        {
            env.defineVariable(SymbolCatalog.NewVar, env.lookupVariable(SymbolCatalog.GetNewVar).apply(env.lookupVariable(SymbolCatalog.NameKeyword).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            // The field declaration is built from the NameKeyword selector applied to NewVar, so
            // it uses whatever name GetNewVar produced rather than the raw argument.
            MUtils.theexecuting(new Compound(SymbolCatalog.AddPreStats, Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.FieldsDeclOperator).apply(env.lookupVariable(SymbolCatalog.TargetType).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.FieldDeclOperator).apply(MUtils.theexecuting(new Compound(SymbolCatalog.NameKeyword, Compound.nil), env.lookupVariable(SymbolCatalog.NewVar)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.NewVar);
        }
        
        /// <summary>
        /// Binds exactly two arguments to Exp1 and Exp2; any other count gives the empty stream.
        /// </summary>
        public Flowable BindTwoTerms(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp1, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp2, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Records the types of both expressions as ExpType1 and ExpType2 before ProcessGoal reads
        /// them, which is why both defines are forced first.
        /// </summary>
        public Flowable DefineRuleVariables(Environment env, Globals globals)
        {
            env.defineVariable(SymbolCatalog.ExpType1, env.lookupVariable(SymbolCatalog.GetTypeOf).apply(env.lookupVariable(SymbolCatalog.Exp1).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.ExpType2, env.lookupVariable(SymbolCatalog.GetTypeOf).apply(env.lookupVariable(SymbolCatalog.Exp2).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            return ProcessGoal(env, globals);
        }
        
        /// <summary>
        /// Builds the term Epair(ExpType1, ExpType2) and matches it against three patterns in
        /// order, using only the first frame of the first one that matches.
        /// </summary>
        public Flowable ProcessGoal(Environment env, Globals globals)
        {
            Sexp sw = env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.ExpType1).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.ExpType2).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).getHead();
            Flowable st = null;
            Frame cframe = PairFrame.nil;
            // Pattern one: both types are primitive. The result comes from comparing the handles
            // of the two types; ifmethod then tests the selected type's handle against
            // IntegerType.
            if ((st = this.MatchTypedForm(sw, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) st.getHead());
                return env.lookupVariable(SymbolCatalog.GreaterThanOperator).apply(MUtils.theexecuting(new Compound(SymbolCatalog.Handle, Compound.nil), env.lookupVariable(SymbolCatalog.ExpType1)).cross((InternalFunction) Compound.consFunc, MUtils.theexecuting(new Compound(SymbolCatalog.Handle, Compound.nil), env.lookupVariable(SymbolCatalog.ExpType2)).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3538, 3537, this, env, globals));
            }
            else if ((st = this.MatchRuleHead(sw, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Pattern two: either type is IdMarker(JavaStringTypeName), and that same marker
                // term is the result.
                env = env.adjoin((Frame) st.getHead());
                return env.lookupVariable(SymbolCatalog.IdMarker).apply(((Sexp) VisualBasicAtoms.JavaStringTypeName).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((st = this.ReturnFrame(sw, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Pattern three always yields its frame, so it serves as the fallback and the
                // result is ExpType1.
                env = env.adjoin((Frame) st.getHead());
                return env.lookupVariable(SymbolCatalog.ExpType1);
            }
            
            return Globals.FALSE;
        }
        
        /// <summary>Default Match </summary>
        public Flowable ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Returns the given frame unchanged, so it matches any expression.
            return cframe;
        }
        
        /// <summary>
        /// Matches an Epair term and hands its argument list to the segment search. A non-null
        /// result from wfeFunctorCheckExpression is used as a compound whose cdr holds the
        /// arguments.
        /// </summary>
        public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
                return MatchRuleBody(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchRuleBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchAllSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans the argument list for an element that is IdMarker(JavaStringTypeName). Slot1 holds
        /// the elements before it and Slot2 the elements after it. For arguments (A B) where only B
        /// matches, Slot1 becomes (A) and Slot2 becomes ().
        /// </summary>
        public Flowable MatchAllSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame prev = cframe;
            Flowable st = null;
            // The segment object is bound once, then its end is moved by setEnd on each step of
            // the loop, so Slot1 always covers the elements skipped so far.
            SegmentAtom iseq = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, iseq));
            for(;exp != Compound.nil; exp = exp.cdr, iseq.setEnd(exp))
                if ((st = this.MatchEachGoal(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Returns the first match at once and interleaves a promise for label 1, which
                    // later restarts the scan after this element from the original frame prev.
                    // Further matches are therefore computed only when demanded.
                    return st.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, prev, env, globals}));
                }
            
            // Reached only with exp at nil, which returns the empty stream.
            return this.MatchEachGoal(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the current element and, for each frame that results, uses label 0 of call to bind
        /// the rest of the list to Slot2.
        /// </summary>
        public Flowable MatchEachGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable v = this.MatchTrueForm(exp.car, cframe, env, globals);
                return v.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
            }
            
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Slot2 to the segment running from exp to the end of the list; iseg is not used.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable MatchTrueForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker)) != null)
                return this.MatchTrueArgument(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches only a single argument that equalp considers equal to JavaStringTypeName.
        /// </summary>
        public Flowable MatchTrueArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VisualBasicAtoms.JavaStringTypeName))
                return cframe;
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchTypedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
                return this.MatchTypedPair(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two arguments, both accepted by AMHelper.isType as VjPrimitiveType. The
        /// first failure returns the empty stream.
        /// </summary>
        public Flowable MatchTypedPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
                if (!AMHelper.isType(SymbolCatalog.VjPrimitiveType, exp.car, env, globals))
                    return KStream.theEmptyStream;
                else
                {
                    exp = exp.cdr;
                    if (!AMHelper.isType(SymbolCatalog.VjPrimitiveType, exp.car, env, globals))
                        return KStream.theEmptyStream;
                    else
                    {
                        exp = exp.cdr;
                        return cframe;
                    }
                }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Picks which of the four apply behaviors this closure has.
        /// </summary>
        private int closureid = 0;
        public DefinitionRules(int cid, Environment env, Globals globals)
            :base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Resumes a continuation created by MatchEachGoal or MatchAllSegments. The state array
        /// layout must match the object array built at that creation site.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable ret = null;
            switch (label)
            {
                // arg is the frame produced by matching the current element; state holds the rest
                // of the list, the environment and globals.
                case 0: 
                    ret = this.MatchRestSegment((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
                    break;

                // Moves one element past the match held in state[0] and rescans with the frame
                // from before that match.
                case 1: 
                    ret = this.MatchAllSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
            }


            return ret;
        }
        
        /// <summary>
        /// Dispatches on closureid. An id outside 0 to 3 leaves both a and ret null, and null is
        /// returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable a = null;
            switch (this.closureid)
            {
                case 3: 
                    a = this.BindOneVariable(args, env, globals);
                    if (a != KStream.theEmptyStream)
                        ret = this.LookupBoundVariable(env.adjoin((Frame) a.getHead()), globals);
                    break;

                // Id 2 takes no arguments; with any argument it falls through to the no-match
                // handling below.
                case 2: 
                    if (args == Compound.nil)
                    {
                        a = PairFrame.nil;
                        ret = this.AssertFact(env.adjoin((Frame) a.getHead()), globals);
                    }
                    else
                        a = KStream.theEmptyStream;
                    break;

                case 1: 
                    a = this.BindTwoArguments(args, env, globals);
                    if (a != KStream.theEmptyStream)
                        ret = this.ExecuteQuery(env.adjoin((Frame) a.getHead()), globals);
                    break;

                case 0: 
                    a = this.BindTwoTerms(args, env, globals);
                    if (a != KStream.theEmptyStream)
                        ret = this.DefineRuleVariables(env.adjoin((Frame) a.getHead()), globals);
                    break;
            }
            
            // When the arguments did not fit, CallXOperator yields the empty stream, a symbol is
            // returned as is, and anything else raises UnknownErrorException. A null exp gives the
            // message "Out of the language".
            if (a == KStream.theEmptyStream)
                if (exp == SymbolCatalog.CallXOperator) ret = KStream.theEmptyStream;
                else if (exp is SymbolAtom) ret = exp;
                else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return ret;
        }
    }
}
