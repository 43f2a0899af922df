using Zenletia.JLCA.LogicRules;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.LogicRules
{
    /// <summary>
    /// Constructor of the array-access expression, installed under "$array-access". It matches
    /// the accessed reference and its indexes. Its methods (the type, get-exp-type, calc-type
    /// and trans that its siblings in this loader define: RuleTypeConstructor, SegmentMatcher,
    /// MatchConstructor) were in no file; they are AccessClosure's, below.
    /// </summary>
    public class RuleConstructor : TypeConstructor
    {
        public static Flowable DefineRule(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(SymbolCatalog.VjExpression);
            return env.defineVariable(functor, new RuleConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            DefineTypeState(env, globals).forceAllSolutions();
            env.defineVariable(SymbolCatalog.CalcType, new AccessClosure(1, env, globals));
            env.defineVariable(SymbolCatalog.Trans, new AccessClosure(2, env, globals));
        }

        public Flowable DefineTypeState(Environment env, Globals globals)
        {
            env.defineVariable(SymbolCatalog.Type, Compound.nil).forceAllSolutions();
            return env.defineVariable(SymbolCatalog.GetExpType, new AccessClosure(0, env, globals));
        }

        /// <summary>
        /// Binds the first element as Reference and the rest, one index or more, as the segment
        /// Indexes: the grammar rules' $array-access clause (CoreStream 0) makes a[i][j] one
        /// access with the indexes i j. An empty list yields the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.Reference, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(SymbolCatalog.Indexes, new SegmentAtom(exp, Compound.nil)));
                return frame;
            }
            else return KStream.theEmptyStream;
        }

        public RuleConstructor(Environment e, Globals g) : base(SymbolCatalog.DollarArrayAccess)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.VjExpression;
            e.defineVariable(SymbolCatalog.VjExpression, this);
        }
    }

    /// <summary>
    /// The array access's three methods, written in the shape of its siblings' (RuleClosure4 of
    /// $?, ListClosure3 of $new-array with an initializer): 0 (get-exp-type) answers the type,
    /// computing it once through calc-type while it is nil; 1 (calc-type) is the element type of
    /// the reference's type (get-type, as the rules ask an expression's type): ($array TYPE
    /// DIMS) gives ($array TYPE DIMS-n) for n indexes, which the grammar rules' $array clause
    /// makes TYPE when no dimension is left, and a type that is not an array (one the symbol
    /// table could not resolve) is answered as it is; 2 (trans) takes the target language and
    /// gives (%array-access REFERENCE INDEX...), all translated by ->, the form the name list
    /// sets beside $array-access and the maps build (012's java.text.FieldPosition.getField).
    /// </summary>
    public class AccessClosure : ClosureAtom
    {
        private int closureid = 0;

        public AccessClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
                case 1:
                    result = env.lookupVariable(SymbolCatalog.Type);
                    break;
                case 2:
                    result = env.setVariable(SymbolCatalog.Type, env.lookupVariable(SymbolCatalog.CalcType).apply(Compound.nil, null, globals));
                    break;
            }
            return result;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frame = null;
            switch (closureid)
            {
                case 2:
                    frame = BindLanguage(args, env, globals);
                    if (frame != KStream.theEmptyStream)
                        result = TranslateAccess(env.adjoin((Frame)frame.getHead()), globals);
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        frame = PairFrame.nil;
                        result = CalcElementType(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                        frame = KStream.theEmptyStream;
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        frame = PairFrame.nil;
                        result = GetOrCalcType(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                        frame = KStream.theEmptyStream;
                    break;
            }
            if (frame == KStream.theEmptyStream)
                if (exp == SymbolCatalog.CallXOperator)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return result;
        }

        public Flowable BindLanguage(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.TlSymbol, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable TranslateAccess(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.PercentArrayAccess).apply(env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.Reference).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.Indexes).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil)), null, globals);
        }

        public Flowable GetOrCalcType(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Type).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2, 1, this, env, globals));
        }

        public Flowable CalcElementType(Environment env, Globals globals)
        {
            Sexp type = env.lookupVariable(SymbolCatalog.GetTypeSymbol).apply(env.lookupVariable(SymbolCatalog.Reference).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
            Flowable frame = null;
            if ((frame = MatchArrayType(type, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)frame.getHead());
                return env.lookupVariable(SymbolCatalog.DollarArray).apply(env.lookupVariable(SymbolCatalog.AType).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Minus).apply(env.lookupVariable(SymbolCatalog.Dimensions).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Indexes).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            return type;
        }

        public Flowable MatchArrayType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarArray)) != null)
                return MatchArrayTypeArgs(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchArrayTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.AType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Dimensions, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
