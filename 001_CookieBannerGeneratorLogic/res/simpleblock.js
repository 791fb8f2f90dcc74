                    {
                        title: '{#title#}',
                        description: '{#description#}'
                    },