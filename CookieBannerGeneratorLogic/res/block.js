                    {
                        title: '{#title#}',
                        description: '{#description#}',
                        toggle: {
                            value: '{#value#}',
                            enabled: {#enabled#},
                            readonly: {#readonly#}
                        },
{#cookie_table#}
                    },