namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot_norrerex
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;

    /// <summary>
    /// Holds closures 0 to 2 of MatchParams and closure 3 of RenameInCaseParams, as LibraryInitializer binds them. Their patterns are not known, so each id
    /// answers like a sibling rule whose pattern did not match: no solution under CallXOperator,
    /// so the other clauses of the same name are tried.
    /// </summary>
    public class DefineStreamA : ClosureAtom
    {
        private int closureid = 0;
        public DefineStreamA(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            if (exp == LispSymbols.CallXOperator)
                return KStream.theEmptyStream;
            if (exp is SymbolAtom)
                return exp;
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
        }
    }

    /// <summary>
    /// Holds closures 0 to 3 of InsertUserPropDecl, after SegmentMatchClosure 3, as LibraryInitializer binds them. Their patterns are not known, so each id
    /// answers like a sibling rule whose pattern did not match: no solution under CallXOperator,
    /// so the other clauses of the same name are tried.
    /// </summary>
    public class PatternMatchClosure : ClosureAtom
    {
        private int closureid = 0;
        public PatternMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            if (exp == LispSymbols.CallXOperator)
                return KStream.theEmptyStream;
            if (exp is SymbolAtom)
                return exp;
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
        }
    }

    /// <summary>
    /// Holds closures 0 to 3 of InsertUserPropDecl, after PatternMatchClosure, as LibraryInitializer binds them. Their patterns are not known, so each id
    /// answers like a sibling rule whose pattern did not match: no solution under CallXOperator,
    /// so the other clauses of the same name are tried.
    /// </summary>
    public class DefineStreamG : ClosureAtom
    {
        private int closureid = 0;
        public DefineStreamG(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            if (exp == LispSymbols.CallXOperator)
                return KStream.theEmptyStream;
            if (exp is SymbolAtom)
                return exp;
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
        }
    }

    /// <summary>
    /// Holds closures 0 to 3 of InsertUserEventDecl, after SyntaxRuleClosure, as LibraryInitializer binds them. Their patterns are not known, so each id
    /// answers like a sibling rule whose pattern did not match: no solution under CallXOperator,
    /// so the other clauses of the same name are tried.
    /// </summary>
    public class DefineStreamI : ClosureAtom
    {
        private int closureid = 0;
        public DefineStreamI(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            if (exp == LispSymbols.CallXOperator)
                return KStream.theEmptyStream;
            if (exp is SymbolAtom)
                return exp;
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
        }
    }

    /// <summary>
    /// Holds closure 0 of RefCompleteNameInfo and closures 2 and 3 of ReplaceBaseFinalizeCall, as LibraryInitializer binds them. Their patterns are not known, so ids 2 and 3
    /// answer like a sibling rule whose pattern did not match: no solution under CallXOperator,
    /// so the other clauses of the same name are tried. Id 0, (ref->complete-name-string-info
    /// complete-name ref), answers the complete name: its one caller (JLCA/Evaluation/RuleClosure2.cs)
    /// only sets *current-map-complete-name-with-all-info* with it for the warnings printed while
    /// a map runs, as the AWT event rules set the same context to a name text.
    /// </summary>
    public class DefineStreamL : ClosureAtom
    {
        private int closureid = 0;
        public DefineStreamL(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            if (closureid == 0 && args != Compound.nil && args.cdr != Compound.nil && args.cdr.cdr == Compound.nil)
                return args.car;
            if (exp == LispSymbols.CallXOperator)
                return KStream.theEmptyStream;
            if (exp is SymbolAtom)
                return exp;
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
        }
    }
}
