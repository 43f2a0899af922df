/*
 * Builds one lookup table that pairs event-name values from EventNameMappings with newly created
 * closure objects, and binds it in the given environment under AwtSpecialMapsTableSymbol.
 * initialize first runs the primitive initializer on env. It then looks up the list-star and
 * equal-hash-table functions in that same env, so the order of these steps matters. Each entry
 * comes from applying list-star to a two-element list holding a name and a closure. The entries
 * are chained into one list, whose last eight come from RemainingMappings, and the whole list is
 * passed to the hash-table function.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Closures6
{
    /// <summary>
    /// Contains only the setup code for the table and keeps no fields, so every call to initialize
    /// or RemainingMappings creates new closure objects and reads env afresh. Every closure class
    /// used here takes the same constructor arguments: an integer index followed by env and
    /// globals. Each class appears with several indices, counting up from 0, and the index values
    /// are passed as they stand. All 58 closures therefore capture the same env and globals that
    /// the method was given.
    /// </summary>
    public class AwtSpecialMapsFile : FileBase
    {
        /// <summary>
        /// Sets up env in a fixed order and returns 1 when done. It has no other return path and
        /// catches nothing. An exception from the primitive initializer, a variable lookup or any
        /// apply call therefore ends the method without a result, and can leave env with the
        /// primitive setup applied but without the table binding. env and globals are captured by
        /// every closure built here and also passed to each apply call, so the table's closures
        /// share the environment that receives the binding. Calling the method a second time
        /// rebuilds every closure and sets the variable again to a new table.
        /// </summary>
        public int initialize(Environment env, Globals globals)
        {
            
            // Runs before anything else in the method. Every lookupVariable call below, including
            // those inside RemainingMappings, reads env only after this call has returned, so
            // whatever bindings it leaves in env are the ones they see. Moving any lookup above
            // this call would make it read env before this setup has changed it.
            PrimitiveInitializer.initializeprimitives(env);
            // Builds the table's contents and binds them in one expression. Each
            // `a.cross(Compound.consFunc, rest)` joins a value to a list with the cons function.
            // So `closure.cross(consFunc, nil)` followed by `name.cross(consFunc, ...)` gives the
            // two-element list (name closure) that list-star is applied to. For the first entry
            // this is (ActionListenerActionPerformed, SpecialFormClosure index 0). The 50 entry
            // results are then chained the same way, with RemainingMappings as the tail. list-star
            // is looked up once per entry. forceAllSolutions is then called on what setVariable
            // returns.
            env.setVariable(WellKnownSymbols.AwtSpecialMapsTableSymbol,env.lookupVariable(WellKnownSymbols.HashTableEqualSymbol).apply(env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.ActionListenerActionPerformed))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure(0, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.AdjustmentListenerValueChanged))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure(1, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.ComponentListenerComponentHidden))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure(2, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.ComponentListenerComponentMoved))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure(3, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.ComponentListenerComponentResized))
                .cross(Compound.consFunc,((Sexp) (new SyntaxRuleClosure(0, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.ComponentListenerComponentShown))
                .cross(Compound.consFunc,((Sexp) (new SyntaxRuleClosure(1, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.ContainerListenerComponentAdded))
                .cross(Compound.consFunc,((Sexp) (new SyntaxRuleClosure(2, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.ContainerListenerComponentRemoved))
                .cross(Compound.consFunc,((Sexp) (new SyntaxRuleClosure(3, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.FocusListenerFocusGained))
                .cross(Compound.consFunc,((Sexp) (new ClosureDispatch(0, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.FocusListenerFocusLost))
                .cross(Compound.consFunc,((Sexp) (new ClosureDispatch(1, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.ItemListenerItemStateChanged))
                .cross(Compound.consFunc,((Sexp) (new ClosureDispatch(2, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.KeyListenerKeyPressed))
                .cross(Compound.consFunc,((Sexp) (new ClosureDispatch(3, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.KeyListenerKeyReleased))
                .cross(Compound.consFunc,((Sexp) (new ExpansionClosure(0, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.KeyListenerKeyTyped))
                .cross(Compound.consFunc,((Sexp) (new ExpansionClosure(1, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.MouseListenerMouseClicked))
                .cross(Compound.consFunc,((Sexp) (new ExpansionClosure(2, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.MouseListenerMouseEntered))
                .cross(Compound.consFunc,((Sexp) (new ExpansionClosure(3, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.MouseListenerMouseExited))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure2(0, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.MouseListenerMousePressed))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure2(1, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.MouseListenerMouseReleased))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure2(2, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.MouseMotionListenerMouseMoved))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure2(3, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.MouseMotionListenerMouseDragged))
                .cross(Compound.consFunc,((Sexp) (new ListenerHandlerClosure(0, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.TextListenerTextValueChanged))
                .cross(Compound.consFunc,((Sexp) (new ListenerHandlerClosure(1, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.WindowListenerWindowActivated))
                .cross(Compound.consFunc,((Sexp) (new ListenerHandlerClosure(2, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.WindowListenerWindowClosed))
                .cross(Compound.consFunc,((Sexp) (new ListenerHandlerClosure(3, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.WindowListenerWindowDeactivated))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure5(0, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.WindowListenerWindowOpened))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure5(1, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.WindowListenerWindowClosing))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure5(2, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.WindowListenerWindowDeiconified))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure5(3, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.WindowListenerWindowIconified))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure3(0, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.ActionAdapterActionPerformed))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure3(1, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.AdjustmentAdapterValueChanged))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure3(2, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.ComponentAdapterComponentHidden))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure3(3, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.ComponentAdapterComponentMoved))
                .cross(Compound.consFunc,((Sexp) (new RuleClosure(0, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.ComponentAdapterComponentResized))
                .cross(Compound.consFunc,((Sexp) (new RuleClosure(1, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.ComponentAdapterComponentShown))
                .cross(Compound.consFunc,((Sexp) (new RuleClosure(2, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.ContainerAdapterComponentAdded))
                .cross(Compound.consFunc,((Sexp) (new RuleClosure(3, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.ContainerAdapterComponentRemoved))
                .cross(Compound.consFunc,((Sexp) (new SyntaxClosure(0, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.FocusAdapterFocusGained))
                .cross(Compound.consFunc,((Sexp) (new SyntaxClosure(1, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.FocusAdapterFocusLost))
                .cross(Compound.consFunc,((Sexp) (new SyntaxClosure(2, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.ItemAdapterItemStateChanged))
                .cross(Compound.consFunc,((Sexp) (new SyntaxClosure(3, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.KeyAdapterKeyPressed))
                .cross(Compound.consFunc,((Sexp) (new KeyAdapterClosure(0, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.KeyAdapterKeyReleased))
                .cross(Compound.consFunc,((Sexp) (new KeyAdapterClosure(1, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.KeyAdapterKeyTyped))
                .cross(Compound.consFunc,((Sexp) (new KeyAdapterClosure(2, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.MouseAdapterMouseClicked))
                .cross(Compound.consFunc,((Sexp) (new KeyAdapterClosure(3, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.MouseAdapterMouseEntered))
                .cross(Compound.consFunc,((Sexp) (new MouseAdapterClosure(0, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.MouseAdapterMouseExited))
                .cross(Compound.consFunc,((Sexp) (new MouseAdapterClosure(1, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.MouseAdapterMousePressed))
                .cross(Compound.consFunc,((Sexp) (new MouseAdapterClosure(2, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.MouseAdapterMouseReleased))
                .cross(Compound.consFunc,((Sexp) (new MouseAdapterClosure(3, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.MouseMotionAdapterMouseMoved))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure4(0, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.MouseMotionAdapterMouseDragged))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure4(1, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,RemainingMappings(env,globals))))))))))))))))))))))))))))))))))))))))))))))))))),
                  null,
                  globals)).forceAllSolutions();
            // This call is made on the shared Compound.nil value, not on anything built above, so
            // the table has already been bound by the time it runs.
            Compound.nil.forceAllSolutions();
            // Returns 1 on every completed call; the value is fixed and does not reflect the
            // number of entries, which is 58.
            return 1;
        }

        /// <summary>
        /// Builds the last eight table entries in the same name-and-closure form as initialize,
        /// using SpecialFormClosure4 indices 2 and 3, ScopedFormClosure 0 through 3 and
        /// WindowAdapterClosure 0 and 1. It ends them with Compound.nil, which closes the entire
        /// entry list. initialize passes this result as the tail after its 50th entry, so the
        /// hash-table function receives 58 entries, with these eight last. The method is public and
        /// takes env and globals directly. Called on its own, it returns a fresh eight-entry list
        /// with new closures and looks up list-star in env once per entry, so it depends on env's
        /// state at the time of the call.
        /// </summary>
        public Flowable RemainingMappings(Environment env,Globals globals)=>
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.TextAdapterTextValueChanged))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure4(2, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.WindowAdapterWindowActivated))
                .cross(Compound.consFunc,((Sexp) (new SpecialFormClosure4(3, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.WindowAdapterWindowClosed))
                .cross(Compound.consFunc,((Sexp) (new ScopedFormClosure(0, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.WindowAdapterWindowDeactivated))
                .cross(Compound.consFunc,((Sexp) (new ScopedFormClosure(1, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.WindowAdapterWindowOpened))
                .cross(Compound.consFunc,((Sexp) (new ScopedFormClosure(2, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.WindowAdapterWindowClosing))
                .cross(Compound.consFunc,((Sexp) (new ScopedFormClosure(3, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.WindowAdapterWindowDeiconified))
                .cross(Compound.consFunc,((Sexp) (new WindowAdapterClosure(0, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,
                 env.lookupVariable(WellKnownSymbols.ListStarSymbol).apply(((Sexp) (EventNameMappings.WindowAdapterWindowIconified))
                .cross(Compound.consFunc,((Sexp) (new WindowAdapterClosure(1, env, globals)))
                    .cross(Compound.consFunc,Compound.nil)),null, globals)
                    .cross(Compound.consFunc,Compound.nil))))))));
    }
}
