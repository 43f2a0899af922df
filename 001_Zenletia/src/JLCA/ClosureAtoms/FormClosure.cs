/*
 * Implements four closures in one class, chosen by the id given to the constructor. The first maps
 * its single argument to a resource string through a long chain of string comparisons. The second
 * evaluates a symbol whose name is built from a literal prefix and the argument. The other two
 * bind their arguments and pass them to PrintWarning or UpgradeTodo. apply matches the arguments
 * with the Bind and Match helpers, adjoins the resulting frame to the captured environment, runs
 * the chosen body, and falls back to returning or rejecting the expression when the arguments do
 * not fit. ifmethod and call are re-entry points for continuations, with ifinternalfunction using
 * labels and GenericInternalFunction using labels plus a state array.
 */
namespace Zenletia.JLCA.ClosureAtoms {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    /// Every Bind and Match helper returns either a Frame with new bindings or
    /// KStream.theEmptyStream when the input has the wrong shape, and callers test the result by
    /// reference against theEmptyStream.
    /// </summary>
    public class FormClosure : ClosureAtom {
        
        /// <summary>
        /// Continuation target for the comparison chain started in EvaluateConditionTest. Each test
        /// passes a pair of labels to ifinternalfunction. The first label of a pair is an even case
        /// that asks GetStringRes for one token, and the second is an odd case that compares X with
        /// the next literal and passes on the next pair. For example, the test on m6176 hands over
        /// 64 and 63: label 64 yields GetStringRes of IdsClassUpperContextToken, while 63 compares
        /// X with m6174 and passes on 62 and 61. Labels not listed leave the result null.
        /// </summary>
        public override Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable result_if = null;
            switch (label) {
                case 63:
                    // Every odd label from 63 down to 23 has this shape: cons X onto a one-element
                    // list holding a literal, call StringEquals, and flatmap the result into a
                    // continuation whose labels are this label minus one and this label minus two.
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6174.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(62, 61, this, env, globals))));
                    break;
                case 64:
                    // Every even label from 64 down to 22 ends the chain by applying GetStringRes
                    // to one token, so the 22 comparison literals line up with 22 tokens in order.
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsClassUpperContextToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 61:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6172.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(60, 59, this, env, globals))));
                    break;
                case 62:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsInterfaceUpperContextToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 59:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6170.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(58, 57, this, env, globals))));
                    break;
                case 60:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsConstructorUpperContextToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 57:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6168.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(56, 55, this, env, globals))));
                    break;
                case 58:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsDestructorUpperContextToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 55:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6166.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(54, 53, this, env, globals))));
                    break;
                case 56:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsMethodUpperContextToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 53:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6164.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(52, 51, this, env, globals))));
                    break;
                case 54:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsFieldUpperContextToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 51:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6162.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(50, 49, this, env, globals))));
                    break;
                case 52:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsEventUpperContextToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 49:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6160.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(48, 47, this, env, globals))));
                    break;
                case 50:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsPropertyUpperContextToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 47:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6158.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(46, 45, this, env, globals))));
                    break;
                case 48:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsParameterUpperContextToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 45:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6156.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(44, 43, this, env, globals))));
                    break;
                case 46:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsConstructorLowerContextToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 43:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6154.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(42, 41, this, env, globals))));
                    break;
                case 44:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsStaticConstructorLowerContextToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 41:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6152.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(40, 39, this, env, globals))));
                    break;
                case 42:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsMethodLowerContextToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 39:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6150.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(38, 37, this, env, globals))));
                    break;
                case 40:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsInterfaceLowerContextToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 37:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6148.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(36, 35, this, env, globals))));
                    break;
                case 38:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsFieldLowerContextToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 35:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6146.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(34, 33, this, env, globals))));
                    break;
                case 36:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsPropertyLowerContextToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 33:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6144.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(32, 31, this, env, globals))));
                    break;
                case 34:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsLabelToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 31:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6142.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(30, 29, this, env, globals))));
                    break;
                case 32:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsVariableToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 29:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6140.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(28, 27, this, env, globals))));
                    break;
                case 30:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsTypesToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 27:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6138.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(26, 25, this, env, globals))));
                    break;
                case 28:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsFormatToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 25:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6136.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(24, 23, this, env, globals))));
                    break;
                case 26:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsExpectedValueToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 23:
                    result_if = env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6134.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(22, 21, this, env, globals))));
                    break;
                case 24:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsGetAccessorToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 21:
                    // Reached from label 23, after the comparison with m6134, as the second label
                    // of that pair; the test is now the constant TRUE, so labels 20 and 19 no
                    // longer depend on X.
                    result_if = ((Flowable)(Globals.TRUE)).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(20, 19, this, env, globals))));
                    break;
                case 22:
                    result_if = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsSetModifierToken).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
                    break;
                case 19:
                    // Only the TRUE test above passes label 19.
                    result_if = ((Flowable)(Globals.FALSE));
                    break;
                case 20:
                    // Label 20 returns the bound X itself rather than a resource string.
                    result_if = env.lookupVariable(MigrationSymbols.XSymbol);
                    break;
            }
            return result_if;
        }
        
        /// <summary>
        /// Used by closure id 3 and accepts exactly one argument: (foo) yields a new frame binding
        /// X to foo, while () or (a b) yields theEmptyStream, which apply treats as a failed match.
        /// </summary>
        public Flowable BindSymbolOperand(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame binding;
            // The new frame starts from the empty PairFrame, so it carries only the bindings added
            // here.
            binding = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                binding = binding.addBinding(new Binding(MigrationSymbols.XSymbol, exp.car));
                return binding;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the chain by comparing X with m6176 and continuing into ifmethod with labels 64
        /// and 63. X must already be bound in env, which apply arranges by adjoining the frame from
        /// BindSymbolOperand first.
        /// </summary>
        public Flowable EvaluateConditionTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(MigrationSymbols.StringEquals).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), Literals.m6176.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(64, 63, this, env, globals))));
        }
        
        /// <summary>
        /// Performs the same one-argument check as BindSymbolOperand for closure id 2; a change to
        /// one does not affect the other.
        /// </summary>
        public Flowable BindSymbolOperandAlt(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame binding;
            binding = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                binding = binding.addBinding(new Binding(MigrationSymbols.XSymbol, exp.car));
                return binding;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reading from the inside out: symbol-&gt;string of X, string-append of literal z16125
        /// with that text, string-downcase, string-&gt;symbol, and finally Eval applied to that
        /// symbol and env.optimize(). If X is the symbol Field, the evaluated symbol is the
        /// downcased concatenation of z16125's text and Field, so the case of X's name does not
        /// affect which symbol is evaluated.
        /// </summary>
        public Flowable ApplyNestedSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(MigrationSymbols.Eval).apply(env.lookupVariable(MigrationSymbols.StringToSymbol).apply(env.lookupVariable(MigrationSymbols.StringDowncase).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(Literals.z16125.cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), env.lookupVariable(MigrationSymbols.SymbolToString).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), env.optimize().cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Used by closure id 1 and needs at least one argument. For (e1 a b) it binds ErrCode to
        /// e1 and leaves (a b) to BindRestSegment. For (e1) the rest is the empty list, so Params
        /// becomes an empty segment. For () it returns theEmptyStream.
        /// </summary>
        public Flowable BindFirstOperand(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame binding;
            binding = PairFrame.nil;
            if ((exp != Compound.nil)) {
                binding = binding.addBinding(new Binding(MigrationSymbols.ErrCode, exp.car));
                // Advancing exp past the first argument is what keeps ErrCode's value out of
                // Params.
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, binding, env, globals);
        }
        
        /// <summary>
        /// Wraps the whole remaining list in a SegmentAtom bound to Params. This step has no
        /// failure path, so any length of rest, including zero, is accepted.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Params, new SegmentAtom(exp, ((Compound)(Compound.nil)))));
            return cframe;
        }
        
        /// <summary>
        /// Delegates to EvaluateDefinitionBody. apply and call label 2 both enter here after
        /// adjoining the ErrCode and Params frame.
        /// </summary>
        public Flowable EvaluateDefinitionForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateDefinitionBody(env, globals);
        }
        
        /// <summary>
        /// Calls PrintWarning and inspects only the first value it produces. If that value is a
        /// CommentSlashes form with exactly one argument, the argument is bound to Message and
        /// DollarCommentSlashes is applied to it. Any other value yields FALSE.
        /// </summary>
        public Flowable EvaluateDefinitionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Sexp expr;
            // consFunc puts ErrCode in front, while appendFunc splices the Params segment. For
            // ErrCode e1 and Params (a b), the call is therefore PrintWarning e1 a b rather than
            // PrintWarning e1 (a b). getHead keeps just the first result.
            expr = env.lookupVariable(MigrationSymbols.PrintWarning).apply(env.lookupVariable(MigrationSymbols.ErrCode).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), env.lookupVariable(MigrationSymbols.Params).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.appendFunc)), ((Flowable)(Compound.nil)))), null, globals).getHead();
            Flowable result;
            result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
            cframe = PairFrame.nil;
            // MatchFunctorHead starts from an empty frame, and its result is kept in result so the
            // frame can be read back with getHead.
            if (((result = MatchFunctorHead(expr, cframe, env, globals)) != KStream.theEmptyStream)) {
                // The Message binding has to be adjoined before the lookup on the next line, which
                // reads Message from env.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(result.getHead()))));
                return env.lookupVariable(MigrationSymbols.DollarCommentSlashes).apply(env.lookupVariable(MigrationSymbols.Message).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals);
            }
            else if (((result = BindSingleValue(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(result.getHead()))));
                return Globals.FALSE;
            }
            else {
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Binds X to the whole value without testing its shape.
        /// </summary>
        public Flowable BindSingleValue(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.XSymbol, expr));
            return cframe;
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression gives a non-null result when exp is accepted as a form headed
        /// by CommentSlashes. That result is then treated as a Compound whose cdr is the argument
        /// list, which must hold exactly one element.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.CommentSlashes)) != null)) {
                return BindSingleArgumentFrame(((Compound)((object)(exp))).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// (m) binds Message to m, while an empty list or two or more elements give theEmptyStream.
        /// </summary>
        public Flowable BindSingleArgumentFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Message, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Used by closure id 0 and only builds bindings. The first argument must be an Epair form
        /// with two operands. Every frame that MatchArgumentFunctor yields is then extended,
        /// through call label 0, with a Params segment holding the remaining arguments. An empty
        /// argument list gives theEmptyStream.
        /// </summary>
        public Flowable EvaluateOperandsThenApply(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame binding;
            binding = PairFrame.nil;
            if ((exp != Compound.nil)) {
                Flowable fresult = MatchArgumentFunctor(exp.car, binding, env, globals);
                // The order of the state array (rest, env, globals) must match the casts in call
                // label 0.
                return fresult.flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new GenericInternalFunction(this, 0, new object[] {
                            exp.cdr,
                            env,
                            globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs as the label 0 callback step and binds the remaining arguments, which may be empty,
        /// as a Params segment.
        /// </summary>
        public Flowable BindRestOfOperands(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindOperandSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Wraps the remaining arguments in a SegmentAtom under Params in the same way as
        /// BindRestSegment, with no failure path.
        /// </summary>
        public Flowable BindOperandSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Params, new SegmentAtom(exp, ((Compound)(Compound.nil)))));
            return cframe;
        }
        
        /// <summary>
        /// Checks that the first argument is a form headed by Epair and passes its operand list to
        /// BindTwoOperands; any other value gives theEmptyStream.
        /// </summary>
        public Flowable MatchArgumentFunctor(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null)) {
                return BindTwoOperands(((Compound)((object)(exp))).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindTwoOperands(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The operand list must have exactly two elements: for an Epair form with operands 5
            // and m, Num is bound to 5 and Message to m, while one or three operands fail.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Num, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Message, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applies UpgradeTodo to Num followed by the spliced Params values. For Num 5 and Params
        /// (a b), the call is UpgradeTodo 5 a b.
        /// </summary>
        public Flowable ApplyTwoOperandClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(MigrationSymbols.UpgradeTodo).apply(env.lookupVariable(MigrationSymbols.Num).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), env.lookupVariable(MigrationSymbols.Params).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.appendFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Callback entry for the GenericInternalFunction continuations created in this class.
        /// Label 0 receives one frame as arg and the state (rest, env, globals). Labels 1 and 2
        /// receive the state (globals) and a stream whose head frame is adjoined to this closure's
        /// captured env before running the body for closure id 0 or closure id 1. Any other label
        /// returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result_call = null;
            switch (label) {
                case 0:
                    result_call = BindRestOfOperands(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 1:
                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult field, which all users of InternalFunction
                    // share. The field is read on the very next statement, so nothing else should
                    // be placed between the write and the read.
                    InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                    result_call = ApplyTwoOperandClosure(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                    result_call = EvaluateDefinitionForm(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return result_call;
        }
        
        /// <summary>
        /// Selects which of the four bodies apply runs; values 0 to 3 are handled, and the value is
        /// set once by the constructor.
        /// </summary>
        private int closureid = 0;
        
        /// <summary>
        /// The env given here is passed to the base class and is the captured environment that
        /// apply and call adjoin frames to.
        /// </summary>
        public FormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Binds args according to closureid, adjoins the first resulting frame to the captured
        /// env, and runs the body. exp is compared by reference with CallXOperator. When exp is
        /// that symbol, closure ids 0 and 1 instead flatmap the whole binding stream through call
        /// so that each frame is handled, and a failed match returns theEmptyStream rather than
        /// taking the fallback.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable result = null;
            Flowable bindings = null;
            object[] state;
            switch (closureid) {
                // One argument, resolved through the literal comparison chain.
                case 3:
                    bindings = BindSymbolOperand(args, env, globals);
                    if ((bindings != KStream.theEmptyStream)) {
                        result = EvaluateConditionTest(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(bindings.getHead())))), globals);
                    }
                    break;
                // One argument, turned into a downcased symbol name and evaluated.
                case 2:
                    bindings = BindSymbolOperandAlt(args, env, globals);
                    if ((bindings != KStream.theEmptyStream)) {
                        result = ApplyNestedSequence(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(bindings.getHead())))), globals);
                    }
                    break;
                case 1:
                    bindings = BindFirstOperand(args, env, globals);
                    if ((bindings != KStream.theEmptyStream)) {
                        // This path uses only the first frame; for this closure the bindings come
                        // from BindRestSegment as a single frame.
                        if ((((object)(exp)) != ((object)(MigrationSymbols.CallXOperator)))) {
                            result = EvaluateDefinitionForm(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(bindings.getHead())))), globals);
                        }
                        else {
                            state = new object[] {
                                    globals};
                            // call label 2 adjoins the head frame and runs EvaluateDefinitionForm.
                            result = bindings.flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new GenericInternalFunction(this, 2, state))));
                        }
                    }
                    break;
                case 0:
                    // bindings is the result of a flatmap, so the direct path below takes only its
                    // head, while the CallXOperator path flatmaps over all of it through call
                    // label 1.
                    bindings = EvaluateOperandsThenApply(args, env, globals);
                    if ((bindings != KStream.theEmptyStream)) {
                        if ((((object)(exp)) != ((object)(MigrationSymbols.CallXOperator)))) {
                            result = ApplyTwoOperandClosure(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(bindings.getHead())))), globals);
                        }
                        else {
                            state = new object[] {
                                    globals};
                            result = bindings.flatmap(((Kablok.Runtime.evaluator.streams.InternalFunction)(new GenericInternalFunction(this, 1, state))));
                        }
                    }
                    break;
            }
            // Reached when the arguments did not fit. For an id outside 0 to 3, bindings stays
            // null, this block is skipped, and null is returned.
            if ((bindings == KStream.theEmptyStream)) {
                if ((((object)(exp)) == ((object)(MigrationSymbols.CallXOperator)))) {
                    result = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom)) {
                    // A symbol expression is returned as itself without being evaluated.
                    result = exp;
                }
                else {
                    // Any other expression raises UnknownErrorException; a null exp reports Out of
                    // the language, and otherwise the message is the expression's own text.
                    throw new UnknownErrorException(((exp == null) ? "Out of the language" : exp.ToString()));
                }
            }
            return result;
        }
    }
}
