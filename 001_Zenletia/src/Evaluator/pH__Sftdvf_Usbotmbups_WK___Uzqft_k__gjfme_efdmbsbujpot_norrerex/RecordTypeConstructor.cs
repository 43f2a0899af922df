/*
 * Builds the environment for a record-style type declaration and matches the declaration's shape.
 * match splits an expression into modifiers, a type and field declarations, and binds each under a
 * pattern symbol. execbody first sets up header and footer comment storage with
 * VariableAppendClosure, then sets the context classification from TypeName. Next it copies the
 * matched pattern values into ModifiersSymbol and FieldDeclsSymbol and installs four
 * AmbClosureAtom bodies. match and call work as a pair: the first match step hands its frames to
 * call label 0 through flatmap.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    public class RecordTypeConstructor  : TypeConstructor
    {
        /// <summary>
        /// Declares VjBodyDeclSymbol as a type in env, then binds functor to a new instance. The
        /// constructor also binds VjBodyDeclSymbol to that same instance.
        /// </summary>
        public static Flowable DeclareTypeConstructor(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(SymbolRegistry.VjBodyDeclSymbol);
            return ((Flowable)(env.defineVariable(functor, ((Flowable)(new RecordTypeConstructor(env, globals))))));
        }
        public override void execbody(Environment globEnv, Globals globals)
        {
            // forceAllSolutions runs every definition now, so the comment variables exist before
            // anything below can use them.
            InitializeTypeEnvironment(globEnv, globals).forceAllSolutions();
            // Builds a one-element argument list by consing the TypeName value onto nil. It passes
            // that list to the executor for SetContextClassificationSymbol, taken from the Type
            // value, and forces the result.
            MUtils.theexecuting(new Compound(((Sexp)(SymbolRegistry.SetContextClassificationSymbol)), ((Compound)(Compound.nil))), globEnv.lookupVariable(SymbolRegistry.TypeSymbol)).apply(globEnv.lookupVariable(SymbolRegistry.TypeNameSymbol).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), ((Globals)(globals))).forceAllSolutions();
            // Reads the values that match bound under PatternModifiersSymbol and
            // PatternFieldDeclsSymbol, so globEnv is expected to already hold those bindings.
            globEnv.defineVariable(SymbolRegistry.ModifiersSymbol, ((Flowable)(globEnv.lookupVariable(SymbolRegistry.PatternModifiersSymbol))));
            globEnv.defineVariable(SymbolRegistry.FieldDeclsSymbol, ((Flowable)(globEnv.lookupVariable(SymbolRegistry.PatternFieldDeclsSymbol))));
            // The AmbClosureAtom ids 0 to 3 select that class's cases 0 to 3. Only SetModifiers
            // and SetFieldDecls (ids 0 and 1) take the flatmap path under the CallXOperatorSymbol
            // marker.
            globEnv.defineVariable(SymbolRegistry.SetModifiersSymbol, ((Flowable)(new AmbClosureAtom(0, globEnv, globals))));
            globEnv.defineVariable(SymbolRegistry.SetFieldDeclsSymbol, ((Flowable)(new AmbClosureAtom(1, globEnv, globals))));
            globEnv.defineVariable(SymbolRegistry.PreProcessSymbol, ((Flowable)(new AmbClosureAtom(2, globEnv, globals))));
            globEnv.defineVariable(SymbolRegistry.TransSymbol, ((Flowable)(new AmbClosureAtom(3, globEnv, globals))));
        }
        /// <summary>
        /// Creates separate header and footer comment values by calling the Segment function with
        /// no arguments. It then binds the Add and Get closures, ids 0 and 1 for the header and ids
        /// 2 and 3 for the footer. Each define is forced at once, so the steps run in this order.
        /// </summary>
        public Flowable InitializeTypeEnvironment(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(SymbolRegistry.HeaderCommentsSymbol, ((Flowable)(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(((Compound)(Compound.nil)), ((Flowable)(null)), ((Globals)(globals)))))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolRegistry.AddHeaderCommentsSymbol, ((Flowable)(new VariableAppendClosure(0, env, globals)))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolRegistry.GetHeaderCommentsSymbol, ((Flowable)(new VariableAppendClosure(1, env, globals)))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolRegistry.FooterCommentsSymbol, ((Flowable)(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(((Compound)(Compound.nil)), ((Flowable)(null)), ((Globals)(globals)))))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolRegistry.AddFooterCommentsSymbol, ((Flowable)(new VariableAppendClosure(2, env, globals)))))).forceAllSolutions();
            // Only the final definition is returned unforced; the caller forces it.
            return ((Flowable)(env.defineVariable(SymbolRegistry.GetFooterCommentsSymbol, ((Flowable)(new VariableAppendClosure(3, env, globals))))));
        }
        /// <summary>
        /// Expects an expression shaped as a head that passes the functor check, then a type, then
        /// field declarations. For example, if the check yields (h a b) and exp.cdr is (T f1 f2),
        /// the frame holds PatternModifiers = segment a b, Type = T and PatternFieldDecls = segment
        /// f1 f2. An empty exp gives no match.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != ((Compound)(Compound.nil)))
                return CheckFunctorExpression(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 0, new object[] {
                    exp.cdr, env, globals
                }))));
            else
                return ((Flowable)(KStream.theEmptyStream));
        }
        /// <summary>
        /// Reached through call label 0 with the frame from CheckFunctorExpression. Without a first
        /// element to bind to TypeSymbol it fails with the empty stream. Everything after that
        /// element, even nothing, becomes the field-declaration segment.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != ((Compound)(Compound.nil)))
            {
                cframe = ((Frame)(((Frame)(cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, ((Flowable)(exp.car))))))));
                exp = exp.cdr;
            }
            else 
                return ((Flowable)(KStream.theEmptyStream));
            return BindSegmentArgument(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentArgument(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return ((Frame)(((Frame)(cframe.addBinding(new Binding(SymbolRegistry.PatternFieldDeclsSymbol, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))))))));
        }
        /// <summary>
        /// wfeFunctorCheckExpression returning null means the head is rejected. Otherwise the
        /// returned expression is treated as a Compound, and everything after its head is bound as
        /// modifiers.
        /// </summary>
        public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolRegistry.DoubleModifiersSymbol)))) != null)
                return BindRestArguments(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return ((Flowable)(KStream.theEmptyStream));
        }
        public Flowable BindRestArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return ((Frame)(((Frame)(cframe.addBinding(new Binding(SymbolRegistry.PatternModifiersSymbol, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))))))));
        }
        /// <summary>
        /// Registers the new instance under VjBodyDeclSymbol in env as a side effect of
        /// construction, and records that symbol as its type.
        /// </summary>
        public RecordTypeConstructor(Environment env, Globals globals):base(SymbolRegistry.FieldsDeclSymbol)
        {
            this.env = env;
            this.globals = globals;
            this.type = SymbolRegistry.VjBodyDeclSymbol;
            env.defineVariable(SymbolRegistry.VjBodyDeclSymbol, ((Flowable)(this)));
        }
        /// <summary>
        /// Unpacks the state array that match built (remaining expression, environment, globals)
        /// and continues with the frame passed in as arg. Labels other than 0 return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                case 0:  return BindFirstArgument((Compound) state[0], ((Frame)(arg)), ((Environment) state[1]), ((Globals) state[2]));
            }
            return ((Flowable)(retval));
        }
    }

}
