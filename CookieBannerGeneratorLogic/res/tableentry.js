                            {
                                col1: '{#col1#}',
                                col2: '{#col2#}',
                                col3: '{#col3#}',
                                col4: '{#col4#}'
                            },